using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Smideo;

namespace DravaDex.Objects.ProjectContentStorage
{
    /// <summary>
    /// Links to media files that live outside the library folders, grouped by media type and
    /// category. The links are kept in ContentRegistry.xml in the program's application-data
    /// folder: loaded when the registry is created, saved after every change.
    /// </summary>
    class ContentRegistry
    {
        private readonly List<MediaFileInfo> m_lstMedia = new List<MediaFileInfo>();
        private readonly string m_strFile;

        public ContentRegistry()
        {
            m_strFile = Path.Combine(
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Smideo.Properties.Settings.Default.AppName),
                "ContentRegistry.xml");
            Load();
        }

        /// <summary>
        /// Adds a link to the file. An earlier link to the same path is replaced.
        /// </summary>
        public void AddExternalMediaFileLocation(MediaFileInfo mf)
        {
            m_lstMedia.RemoveAll(m => m.Path == mf.Path);
            m_lstMedia.Add(mf);
            Save();
        }

        public List<MediaFileInfo> GetTypedMedia(MediaType type)
        {
            return m_lstMedia.FindAll(m => m.MediaType == type);
        }

        public List<MediaFileInfo> GetTypedMediaFromCategory(MediaType type, string category)
        {
            return m_lstMedia.FindAll(m => m.MediaType == type && m.Category == category);
        }

        /// <summary>
        /// The categories of the audio links, each once.
        /// </summary>
        public List<string> GetAudioCategories()
        {
            List<string> categories = new List<string>();
            foreach (MediaFileInfo mf in m_lstMedia)
            {
                if (mf.MediaType == MediaType.Audio && mf.Category != null && !categories.Contains(mf.Category))
                {
                    categories.Add(mf.Category);
                }
            }
            return categories;
        }

        public bool Contains(string path)
        {
            return m_lstMedia.Exists(m => m.Path == path);
        }

        /// <summary>
        /// Removes the link to the file; the file itself stays. False when there was no link.
        /// </summary>
        public bool Remove(string path)
        {
            if (m_lstMedia.RemoveAll(m => m.Path == path) == 0)
            {
                return false;
            }
            Save();
            return true;
        }

        /// <summary>
        /// Links whose file no longer exists are left out.
        /// </summary>
        private void Load()
        {
            if (!File.Exists(m_strFile))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(m_strFile);
            foreach (XmlElement link in doc.DocumentElement.GetElementsByTagName("Link"))
            {
                string strPath = link.GetAttribute("Path");
                if (!File.Exists(strPath))
                {
                    continue;
                }
                string strCategory = link.HasAttribute("Category") ? link.GetAttribute("Category") : null;
                MediaFileInfo mf = new MediaFileInfo(strPath, strCategory);
                mf.MediaType = (MediaType)Enum.Parse(typeof(MediaType), link.GetAttribute("Type"));
                mf.Localize();
                m_lstMedia.Add(mf);
            }
        }

        private void Save()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement("ContentRegistry");
            doc.AppendChild(root);
            foreach (MediaFileInfo mf in m_lstMedia)
            {
                XmlElement link = doc.CreateElement("Link");
                link.SetAttribute("Path", mf.Path);
                link.SetAttribute("Type", mf.MediaType.ToString());
                if (mf.Category != null)
                {
                    link.SetAttribute("Category", mf.Category);
                }
                root.AppendChild(link);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(m_strFile));
            doc.Save(m_strFile);
        }
    }
}
