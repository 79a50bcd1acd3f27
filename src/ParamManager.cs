using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace OblaRio
{
    /// <summary>
    /// One KEY,VALUE entry of ParamManager.
    /// </summary>
    public class ParamItem
    {
        public string Key = "";
        public string Value = "";
    }

    /// <summary>
    /// Key/value settings plus the recent-file list. The application settings are kept in
    /// config\settings.xml through XmlSerializer; the sound data information is kept as
    /// "KEY,VALUE" lines in SoundInfo.txt.
    /// </summary>
    public class ParamManager
    {
        // The File menu shows slots 0 to 4.
        public const int MaxRecentFiles = 5;

        public List<ParamItem> Params = new List<ParamItem>();
        public List<string> RecentFiles = new List<string>();

        private ParamItem FindItem(string inKey)
        {
            return Params.Find(c => c.Key == inKey);
        }

        /// <summary>
        /// Returns "" when the key is absent.
        /// </summary>
        public string GetParam(string inKey)
        {
            ParamItem item = FindItem(inKey);
            return (item == null) ? "" : item.Value;
        }

        public void SetParam(string inKey, string inValue)
        {
            ParamItem item = FindItem(inKey);
            if (item == null)
            {
                item = new ParamItem();
                item.Key = inKey;
                Params.Add(item);
            }
            item.Value = inValue;
        }

        /// <summary>
        /// Returns false when the key is absent.
        /// </summary>
        public bool GetParamBool(string inKey)
        {
            return GetParam(inKey) == true.ToString();
        }

        public void SetParamBool(string inKey, bool inValue)
        {
            SetParam(inKey, inValue.ToString());
        }

        /// <summary>
        /// Puts the path first; an older entry of the same path is removed.
        /// </summary>
        public void AddRecentFiles(string inPath)
        {
            RecentFiles.Remove(inPath);
            RecentFiles.Insert(0, inPath);
            if (RecentFiles.Count > MaxRecentFiles)
            {
                RecentFiles.RemoveRange(MaxRecentFiles, RecentFiles.Count - MaxRecentFiles);
            }
        }

        /// <summary>
        /// Returns "" past the end of the list.
        /// </summary>
        public string GetRecentFile(int inIndex)
        {
            return (inIndex < RecentFiles.Count) ? RecentFiles[inIndex] : "";
        }

        public bool CheckRecentFiles()
        {
            return RecentFiles.Count > 0;
        }

        /// <summary>
        /// Mends what a loaded settings.xml left out. Elements it lacks keep the initial values
        /// ("" and empty lists); an empty recent-file entry is dropped, since the File menu stops
        /// at the first empty one.
        /// </summary>
        public void Check()
        {
            RecentFiles.RemoveAll(c => string.IsNullOrEmpty(c));
        }

        /// <summary>
        /// The state when there is no settings file: no entries and no recent files.
        /// </summary>
        public void ClearDefault()
        {
            Params.Clear();
            RecentFiles.Clear();
        }

        public void SaveToFile(string inFileName)
        {
            XmlSerializer WSer = new XmlSerializer(typeof(ParamManager));
            using (FileStream WFile = new FileStream(inFileName, FileMode.Create))
            {
                WSer.Serialize(WFile, this);
            }
        }

        /// <summary>
        /// One "KEY,VALUE" line per entry. A value's backslashes and line breaks are written as
        /// \\, \r and \n, so that a multi-line value stays on its line.
        /// </summary>
        public string SaveToTexts()
        {
            string outText = "";
            foreach (var item in Params)
            {
                outText += item.Key + "," + item.Value.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n") + "\r\n";
            }
            return outText;
        }

        /// <summary>
        /// Replaces the entries with the "KEY,VALUE" lines of the text. The value runs from the
        /// first comma to the end of the line, so it may hold commas itself; \\, \r and \n in it are
        /// turned back.
        /// </summary>
        public void LoadParamFromTexts(string inTexts)
        {
            Params.Clear();

            StringReader sReader = new StringReader(inTexts);
            string textLine;
            while ((textLine = sReader.ReadLine()) != null)
            {
                string[] texts = textLine.Split(new char[] { ',' }, 2);
                SetParam(texts[0], (texts.Length > 1) ? Regex.Replace(texts[1], @"\\[\\rn]", m => (m.Value == @"\r") ? "\r" : (m.Value == @"\n") ? "\n" : @"\") : "");
            }
        }
    }
}
