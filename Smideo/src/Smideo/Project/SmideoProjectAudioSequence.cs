/*
 * Keeps a project's ordered list of audio entries and converts it to and from an "AudioSequence"
 * XML element with one "ContentEntry" child per file. Save and Load both feed every attribute
 * value into a running CRC16 supplied by the caller, in the same order: file, fade-in enabled,
 * duration and level, then fade-out enabled, duration and level. Because of this, a checksum taken
 * on save can be compared with one taken on load; that comparison is left to the caller. Media
 * under the project folder is stored with a "*Project path*" token so the paths still resolve
 * after the folder moves. The user Duration is not stored, so each loaded entry starts again from
 * its measured length.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Smideo.Content;

namespace Smideo.Project
{
    /// <summary>
    /// Audio sequence.
    /// </summary>
    class SmideoProjectAudioSequence
    {
        /// <summary>
        /// The order of this list is the order in which entries are written and read back.
        /// </summary>
        List<ContentAudioFile> m_lstContent;

        /// <summary>
        /// Get content audio list.
        /// </summary>
        public List<ContentAudioFile> ContentList
        {
            get { return this.m_lstContent; }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SmideoProjectAudioSequence()
        {
            this.m_lstContent = new List<ContentAudioFile>();
        }

        /// <summary>
        /// Save audio sequence.
        /// </summary>
        /// <param name="strFileName">Path to project file.</param>
        /// <param name="xmlDoc">XML document.</param>
        /// <param name="crc16">calculated crc16.</param>
        /// <returns></returns>
        public XmlElement Save(string strFileName, XmlDocument xmlDoc, ref UInt16 crc16)
        {
            XmlElement xmlAudioSequence = xmlDoc.CreateElement("AudioSequence");

            Int32 nSeqNo = 0;
            foreach (ContentAudioFile caFile in this.m_lstContent)
            {
                XmlElement xmlContFile = xmlDoc.CreateElement("ContentEntry");
                nSeqNo++;

                String sFileName = caFile.FileName;

                // A media path under the project folder is stored with the "*Project path*" token
                // in place of that folder, so the project and its media can be moved together.
                // The separator is part of the match, so a folder whose name only begins with the
                // project folder's name is kept as it is.
                if (sFileName.Contains(System.IO.Path.GetDirectoryName(strFileName) + System.IO.Path.DirectorySeparatorChar))
                {
                    sFileName = sFileName.Replace(System.IO.Path.GetDirectoryName(strFileName) + System.IO.Path.DirectorySeparatorChar,
                        "*Project path*" + System.IO.Path.DirectorySeparatorChar);
                }

                xmlContFile.SetAttribute("File", sFileName);
                // The stored string, with the token already substituted, goes into the CRC, which
                // is also the form Load hashes, so the checksum does not depend on where the
                // project lives.
                crc16 = Helpers.CRC16Small.GetCRC16Small(crc16, sFileName);

                xmlContFile.SetAttribute("FadeInEnabled", caFile.FadeInEnabled.ToString());
                crc16 = Helpers.CRC16Small.GetCRC16Small(crc16, caFile.FadeInEnabled.ToString());

                xmlContFile.SetAttribute("FadeInDuration", caFile.FadeInDuration.ToString());
                crc16 = Helpers.CRC16Small.GetCRC16Small(crc16, caFile.FadeInDuration.ToString());

                xmlContFile.SetAttribute("FadeInLevel", caFile.FadeInLevel.ToString());
                crc16 = Helpers.CRC16Small.GetCRC16Small(crc16, caFile.FadeInLevel.ToString());

                xmlContFile.SetAttribute("FadeOutEnabled", caFile.FadeOutEnabled.ToString());
                crc16 = Helpers.CRC16Small.GetCRC16Small(crc16, caFile.FadeOutEnabled.ToString());

                xmlContFile.SetAttribute("FadeOutDuration", caFile.FadeOutDuration.ToString());
                crc16 = Helpers.CRC16Small.GetCRC16Small(crc16, caFile.FadeOutDuration.ToString());

                xmlContFile.SetAttribute("FadeOutLevel", caFile.FadeOutLevel.ToString());
                crc16 = Helpers.CRC16Small.GetCRC16Small(crc16, caFile.FadeOutLevel.ToString());

                xmlAudioSequence.AppendChild(xmlContFile);
            }

            return xmlAudioSequence;
        }

        /// <summary>
        /// Load audio sequence.
        /// </summary>
        /// <param name="strFileName">Path to project file.</param>
        /// <param name="xmlDoc">XML document.</param>
        /// <param name="crc16">calculated crc16.</param>
        public void Load(string strFileName, XmlDocument xmlDoc, ref UInt16 crc16)
        {
            // The list is cleared before any check. If loading then throws, the list is left empty
            // or only partly filled.
            this.m_lstContent.Clear();

            XmlNodeList xmlNodeList = xmlDoc.GetElementsByTagName("AudioSequence");
            // GetElementsByTagName searches the whole document, so a missing element or a second
            // one anywhere both count as a corrupted file.
            if (xmlNodeList.Count != 1)
            {
                throw new Exception("Smideo video project file corrupted.");
            }

            foreach (XmlNode xmlNode in xmlNodeList[0].ChildNodes)
            {
                XmlAttribute xmlAttrib = xmlNode.Attributes["File"];

                if (xmlAttrib == null)
                {
                    throw new Exception("Smideo video project file corrupted.");
                }

                string strMediaFile = xmlAttrib.Value;
                // The raw attribute value is hashed before the token is expanded, matching the
                // string Save hashed.
                crc16 = Helpers.CRC16Small.GetCRC16Small(crc16, xmlAttrib.Value);

                if (strMediaFile.Contains("*Project path*"))
                {
                    // As an example, with the project at C:\p\x.smp, "*Project path*\music\a.mp3"
                    // becomes C:\p\music\a.mp3. The separator stays in the stored text, so only
                    // the directory is put in for the token.
                    strMediaFile = strMediaFile.Replace("*Project path*",
                        System.IO.Path.GetDirectoryName(strFileName));
                }

                // A missing media file drops only this entry. Its other values still go into
                // crc16, in the order Save wrote and hashed them.
                if (!System.IO.File.Exists(strMediaFile))
                {
                    // Starting at index 1 assumes File is the first attribute and the rest follow
                    // in Save's order, so the CRC stays the same as if the entry had loaded.
                    for (int i = 1; i < xmlNode.Attributes.Count; i++)
                    {
                        crc16 = Helpers.CRC16Small.GetCRC16Small(crc16, xmlNode.Attributes[i].Value);
                    }
                    continue;
                }

                // Building the entry opens the media to measure it, which also sets default fades;
                // the stored values read below overwrite them.
                ContentAudioFile caFile = new ContentAudioFile(strMediaFile);

                xmlAttrib = xmlNode.Attributes["FadeInEnabled"];
                if (xmlAttrib == null)
                {
                    throw new Exception("Smideo video project file corrupted.");
                }
                crc16 = Helpers.CRC16Small.GetCRC16Small(crc16, xmlAttrib.Value);
                // Boolean.Parse accepts the "True" or "False" text that ToString wrote in Save.
                // Any other text throws a FormatException rather than the corruption exception.
                caFile.FadeInEnabled = Boolean.Parse(xmlAttrib.Value);

                xmlAttrib = xmlNode.Attributes["FadeInDuration"];
                if (xmlAttrib == null)
                {
                    throw new Exception("Smideo video project file corrupted.");
                }
                crc16 = Helpers.CRC16Small.GetCRC16Small(crc16, xmlAttrib.Value);
                // Int32.Parse throws on text that is not a number. The stored duration replaces
                // the half-length cap worked out in the constructor without being checked against
                // it again.
                caFile.FadeInDuration = Int32.Parse(xmlAttrib.Value);

                xmlAttrib = xmlNode.Attributes["FadeInLevel"];
                if (xmlAttrib == null)
                {
                    throw new Exception("Smideo video project file corrupted.");
                }
                crc16 = Helpers.CRC16Small.GetCRC16Small(crc16, xmlAttrib.Value);
                caFile.FadeInLevel = Int32.Parse(xmlAttrib.Value);

                xmlAttrib = xmlNode.Attributes["FadeOutEnabled"];
                if (xmlAttrib == null)
                {
                    throw new Exception("Smideo video project file corrupted.");
                }
                crc16 = Helpers.CRC16Small.GetCRC16Small(crc16, xmlAttrib.Value);
                caFile.FadeOutEnabled = Boolean.Parse(xmlAttrib.Value);

                xmlAttrib = xmlNode.Attributes["FadeOutDuration"];
                if (xmlAttrib == null)
                {
                    throw new Exception("Smideo video project file corrupted.");
                }
                crc16 = Helpers.CRC16Small.GetCRC16Small(crc16, xmlAttrib.Value);
                caFile.FadeOutDuration = Int32.Parse(xmlAttrib.Value);

                xmlAttrib = xmlNode.Attributes["FadeOutLevel"];
                if (xmlAttrib == null)
                {
                    throw new Exception("Smideo video project file corrupted.");
                }
                crc16 = Helpers.CRC16Small.GetCRC16Small(crc16, xmlAttrib.Value);
                caFile.FadeOutLevel = Int32.Parse(xmlAttrib.Value);

                // An entry is added only after all six fade attributes have been read and parsed,
                // so a failure partway through never leaves a half-set entry in the list.
                this.m_lstContent.Add(caFile);
            }
        }
    }
}
