// Stand-in for the translation library AbFlexTrans: loads the language files
// <culture>-<subculture>.xml of a folder and hands out their entries.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace AbFlexTrans
{
    /// <summary>
    /// All languages found in one folder. Each *.xml file there is one language:
    /// &lt;Language name="English" culture="en" subculture="US"&gt;&lt;Entry key="k"&gt;Text&lt;/Entry&gt;...&lt;/Language&gt;
    /// </summary>
    public class AbFlexTrans
    {
        public const string DefaultCulture = "en";
        public const string DefaultSubculture = "US";

        private readonly List<LanguageInfo> m_Languages = new List<LanguageInfo>();

        public AbFlexTrans(string languageFolder)
        {
            string[] files = Directory.GetFiles(languageFolder, "*.xml");
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
            {
                m_Languages.Add(LanguageInfo.Load(file));
            }
        }

        public List<LanguageInfo> AllLanguages
        {
            get { return m_Languages; }
        }

        /// <summary>
        /// The language of the given culture and subculture; en-US when there is none.
        /// </summary>
        public LanguageInfo GetLanguage(string culture, string subculture)
        {
            return Find(culture, subculture) ?? Find(DefaultCulture, DefaultSubculture);
        }

        private LanguageInfo Find(string culture, string subculture)
        {
            return m_Languages.Find(li =>
                string.Equals(li.LanguageCultureName, culture, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(li.LanguageSubcultureName, subculture, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>
    /// One language: its names and its translated texts by key.
    /// </summary>
    public class LanguageInfo
    {
        private readonly Dictionary<string, string> m_Entries = new Dictionary<string, string>();

        public string LanguageName { get; private set; }
        public string LanguageCultureName { get; private set; }
        public string LanguageSubcultureName { get; private set; }

        internal static LanguageInfo Load(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(file);
            XmlElement root = doc.DocumentElement;

            LanguageInfo li = new LanguageInfo();
            li.LanguageName = root.GetAttribute("name");
            li.LanguageCultureName = root.GetAttribute("culture");
            li.LanguageSubcultureName = root.GetAttribute("subculture");
            foreach (XmlElement entry in root.GetElementsByTagName("Entry"))
            {
                li.m_Entries[entry.GetAttribute("key")] = entry.InnerText;
            }
            return li;
        }

        /// <summary>
        /// The text for key; an unknown key gives the key itself.
        /// </summary>
        public string GetEntry(string key)
        {
            string text;
            return m_Entries.TryGetValue(key, out text) ? text : key;
        }

        public override string ToString()
        {
            return LanguageName;
        }
    }
}
