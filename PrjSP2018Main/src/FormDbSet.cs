using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PrjSP2018Main.Ini;

namespace PrjSP2018Main
{
    /// <summary>
    /// データベース設定画面（Sp.config の編集）
    /// </summary>
    public partial class FormDbSet : Form
    {
        private string ConfigPath = Path.Combine(Application.StartupPath, @"Sp.config");
        private ClsIniSettingMain appSettingMain;

        public FormDbSet()
        {
            InitializeComponent();
        }

        private void FormDbSet_Load(object sender, EventArgs e)
        {
            appSettingMain = new ClsIni(ConfigPath).IniSetLoad();

            TbFlName1.Text = appSettingMain.xmlFolderNameJu;   //授業料システム　フォルダ名
            TbDBName1.Text = appSettingMain.xmlDBNameJu;   //授業料システム　データベース名
            TbFlName2.Text = appSettingMain.xmlFolderNameSt;   //生徒システム　　フォルダ名
            TbDBName2.Text = appSettingMain.xmlDBNameSt;   //生徒システム　　データベース名
            TbFlName3.Text = appSettingMain.xmlFolderNameBu;   //文書システム　　フォルダ名
            TbDBName3.Text = appSettingMain.xmlDBNameBu;   //文書システム　　データベース名
            TbFlName4.Text = appSettingMain.xmlFolderNameSf;   //職員システム　　フォルダ名
            TbDBName4.Text = appSettingMain.xmlDBNameSf;   //職員システム　　データベース名
            TbKihonDBName.Text = appSettingMain.xmlDBNameKihon;   //基本設定データベース名
            TbUserDBName.Text = appSettingMain.xmlDBNameUser;   //ユーザー名データベース
            TbDBPath.Text = appSettingMain.xmlDBPath;   //データベースパス
            TbSystemPath.Text = appSettingMain.xmlSystemPath;  //システム格納フォルダ
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("xmlFolderNameJu", TbFlName1.Text.Trim());
            dic.Add("xmlDBNameJu", TbDBName1.Text.Trim());
            dic.Add("xmlFolderNameSt", TbFlName2.Text.Trim());
            dic.Add("xmlDBNameSt", TbDBName2.Text.Trim());
            dic.Add("xmlFolderNameBu", TbFlName3.Text.Trim());
            dic.Add("xmlDBNameBu", TbDBName3.Text.Trim());
            dic.Add("xmlFolderNameSf", TbFlName4.Text.Trim());
            dic.Add("xmlDBNameSf", TbDBName4.Text.Trim());
            dic.Add("xmlDBNameKihon", TbKihonDBName.Text.Trim());
            dic.Add("xmlDBNameUser", TbUserDBName.Text.Trim());
            dic.Add("xmlDBPath", TbDBPath.Text.Trim());
            dic.Add("xmlSystemPath", TbSystemPath.Text.Trim());
            // 画面にない卒業生用の設定はそのまま残す
            dic.Add("xmlDBNameStSotugyo", appSettingMain.xmlDBNameStSotugyo);
            dic.Add("xmlDBPathStSotugyo", appSettingMain.xmlDBPathStSotugyo);

            //Iniファイル保存
            new ClsIni(ConfigPath).IniSetSave(dic);
            MessageBox.Show("データベース設定を保存しました。", "登録", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }

        private void CmdEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
