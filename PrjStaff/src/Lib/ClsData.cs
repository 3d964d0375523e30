/*
 * Splits one comma-separated record into name, width and alignment, lets the width be replaced,
 * and joins the first three fields back, each followed by a comma.
 */
using System;
namespace PrjStaff.Lib
{
	/// <summary>
	/// ClsData の概要の説明です。
	/// </summary>
	public class ClsData
	{
		public ClsData()
		{
		}
		public void Set(string str)
		{
			strD=str.Split(',');
		}
		public string GetName()
		{
			return strD[0];
		}
		public int GetWidth()
		{
			return int.Parse(strD[1]);	
		}
		public string GetTextAlign()
		{
			return strD[2];	
		}
		public void SetWidth(int wid)
		{
			strD[1]=wid.ToString();	
		}
		public string GetData()
		{
			string str = "";
			// For example, "Name,120,Left" comes back as "Name,120,Left,".
			for(int i=0;i<3;i++)
			{
				str += strD[i]+",";
			}
			return str;
		}
		string[] strD = new string[4];

	}
}
