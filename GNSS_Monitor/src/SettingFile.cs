/*
 * Keeps an INI-style settings file in memory as section-to-key-to-value dictionaries. Open reads
 * the file as Shift-JIS, SetValue edits entries and sets IsDirty on a real change, and Flush
 * rewrites the whole file from the dictionaries. GetValue and GetBool read values with defaults,
 * and GetInstance hands out the copy held by the main form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace GNSS_Monitor
{
    public class SettingFile
    {
        private Dictionary<string, Dictionary<string, string>> sectionDict = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Set only by the first Open; later Opens read another file, but Flush still writes to
        /// this one.
        /// </summary>
        private string FilepathFull = "";

        /// <summary>
        /// True after SetValue changes anything; Open clears it and Flush does not.
        /// </summary>
        public bool IsDirty { get; private set; }

        public SettingFile()
        {
            this.IsDirty = false;
        }

        /// <summary>
        /// Inside Program Files, it uses ProductName.ini in a ProductName folder under common
        /// application data, else under local application data, whichever folder exists first.
        /// Otherwise, or when neither folder exists, it uses the file beside the executable.
        /// </summary>
        public static string GetProfilePath()
        {
            string Path = Application.StartupPath;
            if (Path.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)))
            {
                Path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                Path = System.IO.Path.Combine(Path, Application.ProductName);
                if (Directory.Exists(Path))
                {
                    Path = System.IO.Path.Combine(Path, Application.ProductName + ".ini");
                    return Path;
                }
                else 
                {
                    Path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    Path = System.IO.Path.Combine(Path, Application.ProductName);
                    if (Directory.Exists(Path))
                    {
                        Path = System.IO.Path.Combine(Path, Application.ProductName + ".ini");
                        return Path;
                    }
                }
            }
            Path = System.IO.Path.Combine(Application.StartupPath, Application.ProductName + ".ini");
            return Path;
        }

        public string GetSettingFilepath()
        {
            // Returns only the file name without its folder, or an empty string before the first
            // Open.
            if ( this.FilepathFull != "" ) {
                return Path.GetFileName(this.FilepathFull);
            }
            return "";
        }

        /// <summary>
        /// Replaces all loaded entries. A missing file is created empty and counts as success with
        /// no entries.
        /// </summary>
        public bool Open(string settingFilename)
        {
            this.IsDirty = false;
            this.sectionDict.Clear();
            if (this.FilepathFull == "")
            {
                this.FilepathFull = settingFilename;
            }

            if (!File.Exists(settingFilename))
            {
                using (File.CreateText(settingFilename))
                {

                }
                return true;
            }
            try
            {
                using (StreamReader sr = new StreamReader(settingFilename, Encoding.GetEncoding("shift-jis")))
                {
                    Dictionary<string, string> elementDict = null;
                    // Lines starting with # and lines with no = after the first character are
                    // skipped, and a repeated key keeps its last value. A key line before any
                    // section finds elementDict null and throws, so Open shows the error and
                    // returns false.
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine().Trim();
                        // Any line containing [ starts a section named by the text after the first
                        // [ up to the next ], so [GPS] gives GPS. A later section with the same
                        // name replaces the earlier one.
                        if (line.IndexOf("[") >= 0)
                        {
                            string[] sectionLine = line.Split(new char[] { '[', ']' });
                            elementDict = new Dictionary<string, string>();
                            this.sectionDict[sectionLine[1]] = elementDict;
                        }
                        //コメント行と行番号情報行以外の場合
                        else if (line.IndexOf("#") != 0 && line.IndexOf("=") > 0)
                        {
                            //strNameとstrValueに取得データを格納する
                            string[] element = line.Split(new char[] { '=' }, 2);
                            // All text after the first "=" becomes the value.
                            // The key keeps any spaces before "=".
                            elementDict[element[0]] = element[1].Trim();
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Shows the message and stack trace and returns false; entries read before the
                // error stay loaded.
                MessageBox.Show(err.Message + err.StackTrace);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Overwrites the file with every section in dictionary order, one key=value per line and a
        /// blank line after each section, so comments and the earlier layout are lost. Errors are
        /// rethrown as ApplicationException with the message prefixed.
        /// </summary>
        public void Flush()
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(this.FilepathFull, false, Encoding.GetEncoding("shift-jis")))
                {
                    foreach (KeyValuePair<string, Dictionary<string, string>> eachSection in this.sectionDict)
                    {
                        sw.WriteLine("[{0}]", eachSection.Key);
                        foreach (KeyValuePair<string, string> eachElement in eachSection.Value)
                        {
                            sw.WriteLine("{0}={1}", eachElement.Key, eachElement.Value);
                        }
                        sw.WriteLine("");
                    }
                }
            }
            catch (Exception err)
            {
                throw new ApplicationException("CIniFile::WriteFlushFile1" + err.Message);
            }
        }

        /// <summary>
        /// Returns the stored string unconverted, or defaultValue when the section or key is
        /// absent.
        /// </summary>
        public string GetValue(string sectionName, string keyName, string defaultValue)
        {
            try
            {
                // Section and key must match exactly, including case and any spaces Open kept in
                // the key.
                if (this.sectionDict.ContainsKey(sectionName) && this.sectionDict[sectionName].ContainsKey(keyName))
                {
                    return this.sectionDict[sectionName][keyName];
                }
                else
                {
                    return defaultValue;
                }
            }
            catch (Exception err)
            {
                throw new ApplicationException("CIniFile::GetIniData" + err.Message);
            }
        }

        /// <summary>
        /// Adds the section or key when absent. IsDirty is set only when something is added or a
        /// value actually changes, and the method returns true whenever no exception occurs.
        /// </summary>
        public bool SetValue(string sectionName, string keyName, string value)
        {
            try
            {
                if (this.sectionDict.ContainsKey(sectionName))
                {
                    if (this.sectionDict[sectionName].ContainsKey(keyName))
                    {
                        if (this.sectionDict[sectionName][keyName] != value)
                        {
                            this.sectionDict[sectionName][keyName] = value;
                            this.IsDirty = true;
                        }
                        return true;
                    }
                    this.sectionDict[sectionName].Add(keyName, value);
                    this.IsDirty = true;
                }
                else
                {
                    Dictionary<string, string> elementDict = new Dictionary<string, string>();
                    elementDict.Add(keyName, value);
                    this.sectionDict.Add(sectionName, elementDict);
                    this.IsDirty = true;
                }
                return true;
            }
            catch (Exception err)
            {
                throw new ApplicationException("CIniFile::SetIniData" + err.Message);
            }
        }

        /// <summary>
        /// A missing, empty or unparsable value returns defaultValue. bool.TryParse accepts true
        /// and false in any case, but not 1 or 0.
        /// </summary>
        public bool GetBool(string sectionName, string keyName, bool defaultValue)
        {
            //iniFileを読み込んだ値がnullなら元の値を返す
            string strIniFileVal = this.GetValue(sectionName, keyName, string.Empty);
            // An empty stored value counts as missing, since GetValue returns string.Empty in both
            // cases.
            if (strIniFileVal == string.Empty)
            {
                return defaultValue;
            }
            bool iniFileVal;
            //読みだした値がboolに変換できない場合は元の値を返す
            if (bool.TryParse(strIniFileVal, out iniFileVal))
            {
                return iniFileVal;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Returns the settingFile member of the instance Form1.GetInstance gives, not a new
        /// object.
        /// </summary>
        public static SettingFile GetInstance()
        {
            return Form1.GetInstance().settingFile;
        }
    }
}
