using System.IO;
using System.Text;

namespace RenvaRel.SYS
{
    public static class ClsSystem
    {
        // 1行をファイルの末尾に追加する（ファイルがなければ作る）
        public static void AppendData(string strFileName, string strData)
        {
            File.AppendAllText(strFileName, strData + "\r\n", Encoding.UTF8);
        }
    }
}
