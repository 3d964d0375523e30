/*
 * Reads settings from an XML file into a ClsIniSettings object and builds database file paths from
 * them. ClsIni keeps the path given at construction, and IniLoad deserializes that file, reports
 * problems in a message box and records success in flg.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PrjStaff.Ini
{
    public class ClsIni
    {
        private string fileName = "";
        public ClsIniSettings appSettings;
        public ClsIni(string _fileName)
        {
            fileName = _fileName;
        }
        public ClsIniSettings IniLoad()
        {
            appSettings = new ClsIniSettings();

            if (!File.Exists(fileName))
            {
                MessageBox.Show("初期設定ファイルがみつかりません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // A missing file returns a fresh object whose flg is false and whose strings are
                // null.
                return appSettings;
            }

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ClsIniSettings));
                using (FileStream fs = new FileStream(fileName, FileMode.Open))
                {
                    appSettings = (ClsIniSettings)serializer.Deserialize(fs);
                }

                appSettings.flg = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // appSettings is still the empty object created at the start, since the failed
                // deserialization never replaced it.
                appSettings.flg = false;
            }
            return appSettings;
        }

    }

    public class ClsIniSettings
    {
        public bool flg;
        /// <summary>データベースファイル名</summary>
        public string xmlDBName { get; set; }
        public string xmlDBPath { get; set; }

        public string xmlKihonDBName { get; set; }
        public string xmlKihonDBPath { get; set; }

        public string GetDataSource()
        {
            // For example, path C:\data and name a.xml give C:\data\a.xml, and a path ending in a
            // backslash gives a doubled one.
            return xmlDBPath + @"\" + xmlDBName;
        }
        public string GetKihonDataSource()
        {
            return xmlKihonDBPath + @"\" + xmlKihonDBName;
        }
    }

    public class StaticDB
    {
        public static string DBPathName;
        public static string KihonDBPathName;
    }
}
