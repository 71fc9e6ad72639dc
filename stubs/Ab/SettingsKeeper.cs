// Stand-in for the settings library AbSettingsKeeper: string values by key, kept in
// <ApplicationData>/<appName>/settings.xml and written on every change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace AbSettingsKeeper
{
    public class Managers
    {
        /// <summary>
        /// Where the values are kept; only the XML file exists here.
        /// </summary>
        public enum ManagerType
        {
            XmlFile
        }
    }

    /// <summary>
    /// Values are read from the file when the keeper is made, so a new keeper (or a restart) sees
    /// what an earlier one stored.
    /// </summary>
    public class SettingsKeeper
    {
        private readonly string m_FilePath;
        private readonly Dictionary<string, string> m_Values = new Dictionary<string, string>();
        private readonly object m_Lock = new object();

        /// <param name="autoSave">The only caller passes true; every SetEntry writes the file.</param>
        public SettingsKeeper(Managers.ManagerType managerType, string appName, bool autoSave)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), appName);
            m_FilePath = Path.Combine(folder, "settings.xml");
            if (File.Exists(m_FilePath))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(m_FilePath);
                foreach (XmlElement entry in doc.DocumentElement.GetElementsByTagName("Entry"))
                {
                    m_Values[entry.GetAttribute("key")] = entry.InnerText;
                }
            }
        }

        public string GetValue(string key, string defaultValue)
        {
            lock (m_Lock)
            {
                string value;
                return m_Values.TryGetValue(key, out value) ? value : defaultValue;
            }
        }

        public bool GetValue(string key, bool defaultValue)
        {
            bool value;
            return bool.TryParse(GetValue(key, null), out value) ? value : defaultValue;
        }

        public void SetEntry(string key, string value)
        {
            lock (m_Lock)
            {
                m_Values[key] = value;
                Save();
            }
        }

        public void SetEntry(string key, bool value)
        {
            SetEntry(key, value.ToString());
        }

        private void Save()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement("Settings");
            doc.AppendChild(root);
            foreach (KeyValuePair<string, string> pair in m_Values)
            {
                XmlElement entry = doc.CreateElement("Entry");
                entry.SetAttribute("key", pair.Key);
                entry.InnerText = pair.Value ?? string.Empty;
                root.AppendChild(entry);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(m_FilePath));
            doc.Save(m_FilePath);
        }
    }
}
