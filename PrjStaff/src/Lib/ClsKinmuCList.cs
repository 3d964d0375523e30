/*
 * Loads records through ClsSystem.GetStringData, splitting each returned string on commas into a
 * ClsKinmuC; Load appends to the list, so Init must be called first to start empty.
 */
using System.Collections;
using RenvaRel.SYS;


namespace PrjStaff.Lib
{
	/// <summary>
	/// ClsKinmuCList の概要の説明です。
	/// </summary>
	public class ClsKinmuCList:ArrayList
	{
		public void Init(){
			this.Clear();
		}
		public void Load( string strFlnm ){
			string[] str = ClsSystem.GetStringData(0,strFlnm);
			foreach(string s in str){
				ClsKinmuC cls = new ClsKinmuC();
				cls.Set(s);
				Add(cls);
			}
		}
	}
}
