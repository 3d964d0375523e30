/*
 * Loads and saves application settings as XML through XmlSerializer on ClsIniSettingMain, which is
 * a set of string properties that default to "". Loading never throws: a missing or unreadable
 * file shows a message and yields the defaults. Saving rebuilds the object from a property-name
 * dictionary, so it replaces the whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PrjSP2018Main.Ini
{
    public class ClsIni
    {
        private string fileName = "";
        public ClsIni(string _fileName)
        {
            fileName = _fileName;
        }
        public ClsIniSettingMain IniSetLoad()
        {
            ClsIniSettingMain appSettings = new ClsIniSettingMain();

            // Returning the empty-default instance instead of null lets callers combine paths
            // without null checks.
            if (!File.Exists(fileName))
            {
                MessageBox.Show("初期設定ファイルがみつかりません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return appSettings;
            }

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ClsIniSettingMain));
                using (FileStream fs = new FileStream(fileName, FileMode.Open))
                {
                    appSettings = (ClsIniSettingMain)serializer.Deserialize(fs);
                }
            }
            catch (Exception ex)
            {
                // After the message, appSettings is still the fresh default instance, because the
                // assignment above never completed.
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return appSettings;
        }

        // キーは ClsIniSettingMain のプロパティ名
        public void IniSetSave(Dictionary<string, string> dic)
        {
            ClsIniSettingMain appSettings = new ClsIniSettingMain();
            foreach (KeyValuePair<string, string> kv in dic)
            {
                // GetProperty returns null for a key that names no property, so such a key throws
                // here before the file is opened, and the existing file is left as it was.
                typeof(ClsIniSettingMain).GetProperty(kv.Key).SetValue(appSettings, kv.Value);
            }

            XmlSerializer serializer = new XmlSerializer(typeof(ClsIniSettingMain));
            // FileMode.Create truncates any existing file. Every property missing from dic is
            // therefore written as an empty string.
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                serializer.Serialize(fs, appSettings);
            }
        }
    }

    public class ClsIniSettingMain
    {
        public string xmlFolderNameJu { get; set; } = "";
        public string xmlDBNameJu { get; set; } = "";
        public string xmlFolderNameSt { get; set; } = "";
        public string xmlDBNameSt { get; set; } = "";
        public string xmlFolderNameBu { get; set; } = "";
        public string xmlDBNameBu { get; set; } = "";
        public string xmlFolderNameSf { get; set; } = "";
        public string xmlDBNameSf { get; set; } = "";
        public string xmlDBNameKihon { get; set; } = "";
        public string xmlDBNameUser { get; set; } = "";
        public string xmlDBPath { get; set; } = "";
        public string xmlSystemPath { get; set; } = "";
        public string xmlDBNameStSotugyo { get; set; } = "";
        public string xmlDBPathStSotugyo { get; set; } = "";

        public string GetKihonDataSource()
        {
            // Path.Combine returns xmlDBNameKihon alone when it is already a rooted path. With
            // both values empty, the result is "".
            return Path.Combine(xmlDBPath, xmlDBNameKihon);
        }
    }

    public class StaticDB
    {
        public static string UserDBPathName;
    }
}
