/*
 * Saves and loads a video project as an XML file, and reads a short summary of one. SmideoProject
 * writes the general settings itself and asks its video sequence, content toolbar and audio
 * sequence to build their own child elements in a fixed order. While values are written, a 16-bit
 * checksum is carried through every part by reference and stored in the Code attribute. Load reads
 * the same values in the same order and compares the result, but a mismatch only prints a console
 * warning. Paths under the project file's folder are stored with a "*Project path*" placeholder
 * and expanded again on load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using Smideo.Helpers;
using Smideo.Content;

namespace Smideo.Project
{
	// Basic class holding the information about a Smideo project
	class SmideoProject
	{
		/// <summary>
		/// Target settings of the project. The constructor gives resolution and effects defaults,
		/// and Load or LoadProjectInfo overwrite them from the GeneralSettings element.
		/// </summary>
		private string m_strTartgetFile;
		private string m_strTartgetResolution;
		private string m_strTartgetEffects;

		/// <summary>
		/// Created once in the constructor and never replaced. Load clears and refills each one in
		/// place, so references taken from the getters stay valid across a load.
		/// </summary>
		private SmideoProjectVideoSequence m_videoSequence;
		private SmideoProjectVideoContentToolbar m_videoContentToolbar;
		private SmideoProjectAudioSequence m_audioSequence;

		// Custom Audio Files
		List<string> m_CustomAudioFiles;

		public string TargetFile
		{
			get
			{
				return m_strTartgetFile;
			}
			set
			{
				m_strTartgetFile = value;
			}
		}
		public string TargetResolution
		{
			get
			{
				return m_strTartgetResolution;
			}
			set
			{
				m_strTartgetResolution = value;
			}
		}
		public string TargetEffects
		{
			get
			{
				return m_strTartgetEffects;
			}
			set
			{
				m_strTartgetEffects = value;
			}
		}
		public SmideoProjectVideoSequence VideoSequence
		{
			get
			{
				return m_videoSequence;
			}
		}
		public SmideoProjectVideoContentToolbar VideoContentToolbar
		{
			get
			{
				return m_videoContentToolbar;
			}
		}
		public SmideoProjectAudioSequence AudioSequence
		{
			get
			{
				return m_audioSequence;
			}
		}
		/// <summary>
		/// Returns the list itself, not a copy, so callers add and remove entries directly. Save
		/// writes whatever the list holds at that moment.
		/// </summary>
		public List<string> CustomAudioFiles
		{
			get
			{
				return m_CustomAudioFiles;
			}
		}


		/// <summary>
		/// A fresh project has an empty target file, 640x480 and the "Relaxing" effects. Load keeps
		/// the effects value when the file has no TargetEffects attribute.
		/// </summary>
		public SmideoProject()
		{
			m_strTartgetFile = string.Empty;
			m_strTartgetResolution = "640x480";
			m_strTartgetEffects = "Relaxing";

			m_videoSequence = new SmideoProjectVideoSequence();
			m_videoContentToolbar = new SmideoProjectVideoContentToolbar();
			m_audioSequence = new SmideoProjectAudioSequence();

			m_CustomAudioFiles = new List<string>();
		}

		/// <summary>
		/// Builds Document &gt; SmideoProject &gt; GeneralSettings, VideoSequence,
		/// VideoContentToolbar, AudioSequence and CustomAudioFiles, in that order. Every stored
		/// value is fed into one running checksum, and the final value is stored in the Code
		/// attribute. Load feeds the values in the same sequence, so adding or reordering a hashed
		/// value here needs the same change in the matching Load.
		/// </summary>
		public void Save(string strFileName)
		{
			// The checksum starts at zero and each GetCRC16Small call folds one string into the
			// previous result. Because of this chaining, the result depends on the order of the
			// values as well as on their content.
			UInt16 usedCRC16 = 0;

			XmlDocument xmlDoc = new XmlDocument();

			// root xml element
			XmlElement xmlRootElement = xmlDoc.CreateElement("Document");
			xmlRootElement.SetAttribute("Version", "1.0");
			xmlDoc.AppendChild(xmlRootElement);
			// The version string is the first value hashed. Load hashes the Version attribute
			// first for the same reason.
			usedCRC16 = CRC16Small.GetCRC16Small(usedCRC16, "1.0");
			// Puts the XML declaration ahead of the root element, so it becomes the first node of
			// the written file.
			xmlDoc.InsertBefore(xmlDoc.CreateXmlDeclaration("1.0", null, null), xmlRootElement);


			XmlElement projektElem = xmlDoc.CreateElement("SmideoProject");
			projektElem.SetAttribute("Edition", "Empty");
			// The Edition value is always "Empty" on save. Load requires the attribute and hashes
			// its value, but never keeps it.
			usedCRC16 = CRC16Small.GetCRC16Small(usedCRC16, "Empty");
			xmlRootElement.AppendChild(projektElem);

			XmlElement generalSettingsElem = xmlDoc.CreateElement("GeneralSettings");
			generalSettingsElem.SetAttribute("TargetFileName", this.m_strTartgetFile);
			// Empty strings are hashed as well, so an unset target file still takes part in the
			// checksum.
			usedCRC16 = CRC16Small.GetCRC16Small(usedCRC16, this.m_strTartgetFile);
			generalSettingsElem.SetAttribute("TargetResolution", this.m_strTartgetResolution);
			usedCRC16 = CRC16Small.GetCRC16Small(usedCRC16, this.m_strTartgetResolution);
			generalSettingsElem.SetAttribute("TargetEffects", this.m_strTartgetEffects);
			usedCRC16 = CRC16Small.GetCRC16Small(usedCRC16, this.m_strTartgetEffects);
			projektElem.AppendChild(generalSettingsElem);

			// video sequence
			projektElem.AppendChild(m_videoSequence.Save(strFileName, xmlDoc, ref usedCRC16));

			// video content toolbar
			projektElem.AppendChild(m_videoContentToolbar.Save(strFileName, xmlDoc, ref usedCRC16));

			// audio sequence
			projektElem.AppendChild(m_audioSequence.Save(strFileName, xmlDoc, ref usedCRC16));

			// custom audio files
			generalSettingsElem = xmlDoc.CreateElement("CustomAudioFiles");
			// Each custom audio path becomes one FileEntry child. Load reads the children in
			// document order, so the list order is kept.
			foreach (string strName in m_CustomAudioFiles)
			{
				// remove the project path from the absolut path
				string strFileEntryName = strName;
				// A path under the project folder is stored with the "*Project path*" placeholder
				// so the project can be moved. Replace swaps every occurrence of the folder text,
				// separator included, not only a leading one.
				if (strFileEntryName.Contains(Path.GetDirectoryName(strFileName) + Path.DirectorySeparatorChar))
				{
					// Example: for project C:\P\proj.xml and file C:\P\music\a.mp3, the folder
					// text is "C:\P\", and the stored name becomes "*Project path*\music\a.mp3". A
					// path outside C:\P stays absolute.
					strFileEntryName = strFileEntryName.Replace(Path.GetDirectoryName(strFileName) + Path.DirectorySeparatorChar, "*Project path*" + Path.DirectorySeparatorChar);
				}

				XmlElement fileElem = xmlDoc.CreateElement("FileEntry");
				fileElem.SetAttribute("FileName", strFileEntryName);
				// The stored form, with the placeholder, is what gets hashed. Load likewise hashes
				// the raw attribute before it expands the placeholder.
				usedCRC16 = CRC16Small.GetCRC16Small(usedCRC16, strFileEntryName);
				generalSettingsElem.AppendChild(fileElem);
			}
			// The custom audio list is attached after the three sub-elements. That matches the
			// order in which Load finishes its checksum.
			projektElem.AppendChild(generalSettingsElem);


			// save the used crc cheksum
			projektElem.SetAttribute("Code", usedCRC16.ToString());

			// write the project file
			xmlRootElement.AppendChild(projektElem);

			// Any existing file at the target path is deleted before the document is written to
			// that path.
			if (System.IO.File.Exists(strFileName))
			{
				System.IO.File.Delete(strFileName);
			}
			xmlDoc.Save(strFileName);
		}

		/// <summary>
		/// Replaces the project state from a file. Required elements and attributes that are
		/// missing raise the "corrupted" exception. The general settings, the three sub-objects and
		/// the custom audio list are each refilled. Only then is the recomputed checksum compared
		/// with the stored Code value.
		/// </summary>
		public void Load(string strFileName)
		{
			UInt16 soll_crc16;
			UInt16 used_crc16 = 0;

			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, the parser does not fetch external DTDs or entities that the file
			// refers to.
			xmlDoc.XmlResolver = null;
			// A file that is not well-formed XML throws here, before any field has changed.
			xmlDoc.Load(strFileName);

			// Document
			XmlNodeList nodeListProject = xmlDoc.GetElementsByTagName("Document");

			// There has to be exactly one such element
			if (nodeListProject.Count != 1)
			{
				// GetElementsByTagName searches the whole tree, so a second Document element
				// anywhere in the file is rejected too.
				throw new Exception("Smideo video project file corrupted.");
			}

			// Get the first found node
			XmlNode nodeProject = nodeListProject.Item(0);

			XmlAttribute attrib = nodeProject.Attributes["Version"];
			// The Version value is hashed first, matching the first hash in Save.
			used_crc16 = CRC16Small.GetCRC16Small(used_crc16, attrib.Value);

			// SmideoProject
			nodeListProject = xmlDoc.GetElementsByTagName("SmideoProject");

			// There has to be exactly one such element
			if (nodeListProject.Count != 1)
			{
				// Exactly one SmideoProject element must exist. It carries the stored checksum and
				// the Edition attribute.
				throw new Exception("Smideo video project file corrupted.");
			}

			// Get the first found node
			nodeProject = nodeListProject.Item(0);

			attrib = nodeProject.Attributes["Code"];
			if (attrib == null)
			{
				throw new Exception("Smideo video project file corrupted.");
			}
			// Code must be a decimal number from 0 to 65535. Any other text makes UInt16.Parse
			// throw, and the file is not loaded.
			soll_crc16 = UInt16.Parse(attrib.Value);

			attrib = nodeProject.Attributes["Edition"];
			if (attrib == null)
			{
				throw new Exception("Smideo video project file corrupted.");
			}
			// The Edition value is hashed second, as in Save, even though its value is not kept.
			used_crc16 = CRC16Small.GetCRC16Small(used_crc16, attrib.Value);


			// GeneralSettings
			XmlNodeList nodeList = xmlDoc.GetElementsByTagName("GeneralSettings");

			// There has to be exactly one such element
			if (nodeList.Count != 1)
			{
				// Exactly one GeneralSettings element must exist. The file name and resolution
				// attributes on it are required.
				throw new Exception("Smideo video project file corrupted.");
			}

			// Get the first found node
			XmlNode node = nodeList.Item(0);

			// Get the target file
			attrib = node.Attributes["TargetFileName"];
			if (attrib == null)
			{
				throw new Exception("Smideo video project file corrupted.");
			}
			// Each general setting is hashed in the same order Save writes them: file name,
			// resolution, effects.
			used_crc16 = CRC16Small.GetCRC16Small(used_crc16, attrib.Value);
			m_strTartgetFile = attrib.Value;


			// Get the target resolution
			attrib = node.Attributes["TargetResolution"];
			if (attrib == null)
			{
				throw new Exception("Smideo video project file corrupted.");
			}
			used_crc16 = CRC16Small.GetCRC16Small(used_crc16, attrib.Value);
			m_strTartgetResolution = attrib.Value;

			// Get the target effects
			attrib = node.Attributes["TargetEffects"];
			// TargetEffects is optional. When it is absent, the earlier value stays, and nothing
			// is hashed for it.
			if (attrib != null)
			{
				used_crc16 = CRC16Small.GetCRC16Small(used_crc16, attrib.Value);
				m_strTartgetEffects = attrib.Value;
			}

			// The sub-loads must run in the same order as the sub-saves, because each one
			// continues the same checksum.
			m_videoSequence.Load(strFileName, xmlDoc, ref used_crc16);
			m_videoContentToolbar.Load(strFileName, xmlDoc, ref used_crc16);
			m_audioSequence.Load(strFileName, xmlDoc, ref used_crc16);

			// custom audio files
			nodeList = xmlDoc.GetElementsByTagName("CustomAudioFiles");

			// There has to be exactly one such element
			if (nodeList.Count != 1)
			{
				throw new Exception("Smideo video project file corrupted.");
			}

			// Get the first found node
			node = nodeList.Item(0);

			// Reset the custom audio file list
			m_CustomAudioFiles.Clear();

			// Every child node is read as a FileEntry with a FileName attribute. The list was
			// cleared just before, so earlier entries do not remain.
			foreach (XmlNode tmpNode in node.ChildNodes)
			{
				string strFileEntryName = tmpNode.Attributes["FileName"].Value;
				// The raw attribute, still holding the placeholder, is hashed so that it matches
				// what Save hashed.
				used_crc16 = CRC16Small.GetCRC16Small(used_crc16, tmpNode.Attributes["FileName"].Value);

				// add the project path to the absolut path
				if (strFileEntryName.Contains("*Project path*"))
				{
					// The placeholder is replaced by the folder without a trailing separator,
					// because the stored text keeps the separator after it. Example: "*Project
					// path*\music\a.mp3" under C:\P becomes C:\P\music\a.mp3.
					strFileEntryName = strFileEntryName.Replace("*Project path*", Path.GetDirectoryName(strFileName));
				}

				// add the file name to the custom audio list
				m_CustomAudioFiles.Add(strFileEntryName);
			}

			// A checksum mismatch only writes a console warning. All loaded values stay in place,
			// and no exception is thrown.
			if (soll_crc16 != used_crc16)
			{
				System.Console.WriteLine("Warning: CRC Check failed. CRC wanted: " + soll_crc16 + ". CRC found: " + used_crc16);
			}
		}

		/// <summary>
		/// Reads only the target file name and resolution, for a quick look at a project. It does
		/// no checksum and leaves the sequences, the toolbar and the custom audio list untouched.
		/// </summary>
		public void LoadProjectInfo(string strFileName)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(strFileName);

			// SmideoProject
			XmlNodeList nodeList = xmlDoc.GetElementsByTagName("SmideoProject");

			// There has to be exactly one such element
			if (nodeList.Count != 1)
			{
				throw new Exception("Smideo video project file corrupted.");
			}

			// Get the first found node
			XmlNode node = nodeList.Item(0);

			// The Edition attribute must exist, as in Load, but its value is not used here.
			XmlAttribute attrib = node.Attributes["Edition"];
			if (attrib == null)
			{
				throw new Exception("Smideo video project file corrupted.");
			}

			// GeneralSettings
			nodeList = xmlDoc.GetElementsByTagName("GeneralSettings");

			// There has to be exactly one such element
			if (nodeList.Count != 1)
			{
				throw new Exception("Smideo video project file corrupted.");
			}

			// Get the first found node
			node = nodeList.Item(0);

			// Get the target file
			attrib = node.Attributes["TargetFileName"];
			if (attrib == null)
			{
				throw new Exception("Smideo video project file corrupted.");
			}

			// Only these two settings are overwritten. TargetEffects and all other state keep
			// their values.
			m_strTartgetFile = attrib.Value;

			// Get the target resolution
			attrib = node.Attributes["TargetResolution"];
			if (attrib == null)
			{
				throw new Exception("Smideo video project file corrupted.");
			}
			m_strTartgetResolution = attrib.Value;
		}
	}

	// Class holding the information about the content files in the video sequence
	class SmideoProjectVideoSequence
	{
		// The content files belonging to the video sequence
		private List<ContentFile> m_lstContent;
		/// <summary>
		/// Exposes the live list in play order. Save walks it as it stands, and Load clears and
		/// refills it.
		/// </summary>
		public List<ContentFile> ContentList { get { return m_lstContent; } }


		public SmideoProjectVideoSequence()
		{
			m_lstContent = new List<ContentFile>();
		}

		/// <summary>
		/// Builds one ContentEntry per item, in list order. Type is written but not hashed, while
		/// every other stored value is hashed in a fixed order. Load in this class repeats that
		/// order.
		/// </summary>
		public XmlElement Save(string strFileName, XmlDocument xmlDoc, ref UInt16 crc16)
		{
			// VideoSequence
			XmlElement xmlElementVideoSequence = xmlDoc.CreateElement("VideoSequence");

			int nFile = 0;
			foreach (ContentFile tmpContentFile in m_lstContent)
			{
				string filename = string.Empty;
				// ContentEntry
				XmlElement xmlElementContentEntry = xmlDoc.CreateElement("ContentEntry");
				nFile++;

				// Text items are stored as a picture entry that points at black.jpg in the
				// application folder. Load recognises that path and turns the entry back into a
				// text item.
				if (tmpContentFile.Type == "text")
				{
					// Set the type to picture
					xmlElementContentEntry.SetAttribute("Type", "picture");

					// Since there is no support for a text element, use black image
					// This path is absolute and not turned into a placeholder, so it depends on
					// where the application is installed when the file is loaded.
					filename = Path.Combine(AppPaths.GetAppDirectory(), "black.jpg");
				}
				else
				{
					// For all types other than text, the item's own type string is written
					// unchanged.
					xmlElementContentEntry.SetAttribute("Type", tmpContentFile.Type);

					filename = tmpContentFile.FileName;
					// check whether the filename is subpath of the project file
					if (filename.Contains(Path.GetDirectoryName(strFileName) + Path.DirectorySeparatorChar))
					{
						// Same placeholder rule as the custom audio files: the project folder plus
						// a separator becomes "*Project path*" plus a separator.
						filename = filename.Replace(Path.GetDirectoryName(strFileName) + Path.DirectorySeparatorChar, "*Project path*" + Path.DirectorySeparatorChar);
					}

				}
				// Add the filename
				xmlElementContentEntry.SetAttribute("File", filename);
				// Hash order for each entry: file, title, title colour, the nine formatting
				// values, subtitle, subtitle colour, then the type-specific values.
				crc16 = CRC16Small.GetCRC16Small(crc16, filename);
				xmlElementContentEntry.SetAttribute("TitleText", tmpContentFile.Title);
				crc16 = CRC16Small.GetCRC16Small(crc16, tmpContentFile.Title);
				// The colour is stored as the string form of Globals.ColorToVG, and that same
				// string is hashed. Load parses it back as an Int32.
				xmlElementContentEntry.SetAttribute("TitleTextColor", Globals.ColorToVG(tmpContentFile.TitleColor));
				crc16 = CRC16Small.GetCRC16Small(crc16, Globals.ColorToVG(tmpContentFile.TitleColor));

				xmlElementContentEntry.SetAttribute("SubTitleTextBold", tmpContentFile.SubTitleTextBold.ToString());
				crc16 = CRC16Small.GetCRC16Small(crc16, tmpContentFile.SubTitleTextBold.ToString());
				xmlElementContentEntry.SetAttribute("SubTitleTextFont", tmpContentFile.SubTitleTextFont);
				crc16 = CRC16Small.GetCRC16Small(crc16, tmpContentFile.SubTitleTextFont);
				xmlElementContentEntry.SetAttribute("SubTitleTextSize", tmpContentFile.SubTitleTextSize.ToString());
				crc16 = CRC16Small.GetCRC16Small(crc16, tmpContentFile.SubTitleTextSize.ToString());
				xmlElementContentEntry.SetAttribute("TextPositionVert", tmpContentFile.TextPositionVert);
				crc16 = CRC16Small.GetCRC16Small(crc16, tmpContentFile.TextPositionVert);
				xmlElementContentEntry.SetAttribute("TextPositionHor", tmpContentFile.TextPositionHor);
				crc16 = CRC16Small.GetCRC16Small(crc16, tmpContentFile.TextPositionHor);
				xmlElementContentEntry.SetAttribute("TextPositionStrong", tmpContentFile.TextPositionStrong.ToString());
				crc16 = CRC16Small.GetCRC16Small(crc16, tmpContentFile.TextPositionStrong.ToString());
				xmlElementContentEntry.SetAttribute("TitleTextBold", tmpContentFile.TitleTextBold.ToString());
				crc16 = CRC16Small.GetCRC16Small(crc16, tmpContentFile.TitleTextBold.ToString());
				xmlElementContentEntry.SetAttribute("TitleTextFont", tmpContentFile.TitleTextFont);
				crc16 = CRC16Small.GetCRC16Small(crc16, tmpContentFile.TitleTextFont);
				xmlElementContentEntry.SetAttribute("TitleTextSize", tmpContentFile.TitleTextSize.ToString());
				crc16 = CRC16Small.GetCRC16Small(crc16, tmpContentFile.TitleTextSize.ToString());
				xmlElementContentEntry.SetAttribute("SubTitleText", tmpContentFile.SubTitle);
				crc16 = CRC16Small.GetCRC16Small(crc16, tmpContentFile.SubTitle);
				xmlElementContentEntry.SetAttribute("SubTitleTextColor", Globals.ColorToVG(tmpContentFile.SubTitleColor));
				crc16 = CRC16Small.GetCRC16Small(crc16, Globals.ColorToVG(tmpContentFile.SubTitleColor));

				// Pictures and text items store only TimeToShow. Each uses its own concrete type
				// to read the value.
				if (tmpContentFile.Type == "picture")
				{
					// Add the timetoshow
					ContentPictureFile pictureFile = (ContentPictureFile)tmpContentFile;
					xmlElementContentEntry.SetAttribute("TimeToShow", pictureFile.TimeToShow.ToString());
					crc16 = CRC16Small.GetCRC16Small(crc16, pictureFile.TimeToShow.ToString());
				}
				else if (tmpContentFile.Type == "text")
				{
					// Add the timetoshow
					ContentText textFile = (ContentText)tmpContentFile;
					xmlElementContentEntry.SetAttribute("TimeToShow", textFile.TimeToShow.ToString());
					crc16 = CRC16Small.GetCRC16Small(crc16, textFile.TimeToShow.ToString());
				}
				else
				{
					// Add the start time and length
					ContentVideoChunk videoFile = (ContentVideoChunk)tmpContentFile;
					// Each type other than picture and text is cast to ContentVideoChunk, and its
					// start time, length and audio flag are stored.
					xmlElementContentEntry.SetAttribute("StartTime", videoFile.UserStartTime.ToString());
					crc16 = CRC16Small.GetCRC16Small(crc16, videoFile.UserStartTime.ToString());
					xmlElementContentEntry.SetAttribute("Length", videoFile.UserLength.ToString());
					crc16 = CRC16Small.GetCRC16Small(crc16, videoFile.UserLength.ToString());
					xmlElementContentEntry.SetAttribute("UseAudio", videoFile.UseAudio.ToString());
					crc16 = CRC16Small.GetCRC16Small(crc16, videoFile.UseAudio.ToString());

				}

				// Append the new content entry node
				xmlElementVideoSequence.AppendChild(xmlElementContentEntry);
			}

			// The element is returned without being attached. SmideoProject.Save appends it under
			// SmideoProject.
			return xmlElementVideoSequence;
		}

		/// <summary>
		/// Rebuilds the sequence from the single VideoSequence element. Entries whose media file no
		/// longer exists are dropped. The checksum is updated in step with Save.
		/// </summary>
		public void Load(string strFileName, XmlDocument xmlDoc, ref UInt16 crc16)
		{
			// The list is cleared first. If a later entry throws, the list keeps only the entries
			// added before the failure.
			this.m_lstContent.Clear();

			XmlNodeList nodeList = xmlDoc.GetElementsByTagName("VideoSequence");

			// There has to be exactly one such element
			if (nodeList.Count != 1)
			{
				throw new Exception("Smideo video project file corrupted.");
			}

			// Get all the children of the VideoSequence element
			foreach (XmlNode childNode in nodeList[0].ChildNodes)
			{

				// Type
				XmlAttribute attr = childNode.Attributes["Type"];

				// Type and File are required on every entry, and Type is not hashed, matching
				// Save.
				if (attr == null)
				{
					throw new Exception("Smideo video project file corrupted.");
				}
				string type = attr.Value;

				// File
				attr = childNode.Attributes["File"];
				if (attr == null)
				{
					throw new Exception("Smideo video project file corrupted.");
				}
				string file = attr.Value;
				// The raw File value is hashed before the placeholder is expanded.
				crc16 = CRC16Small.GetCRC16Small(crc16, attr.Value);

				if (file.Contains("*Project path*"))
				{
					// Expands the placeholder back to the project file's folder.
					file = file.Replace("*Project path*", Path.GetDirectoryName(strFileName));
				}

				// TitleText
				attr = childNode.Attributes["TitleText"];
				if (attr == null)
				{
					throw new Exception("Smideo video project file corrupted.");
				}
				crc16 = CRC16Small.GetCRC16Small(crc16, attr.Value);
				string titleText = attr.Value;

				// TitleTextColor
				attr = childNode.Attributes["TitleTextColor"];
				if (attr == null)
				{
					throw new Exception("Smideo video project file corrupted.");
				}
				crc16 = CRC16Small.GetCRC16Small(crc16, attr.Value);
				// TitleTextColor is required and must parse as an Int32. It is hashed at this
				// point, in the same position Save uses.
				Color titleTextColor = Globals.GetColorFromVG(Int32.Parse(attr.Value));

				// SubTitleText
				attr = childNode.Attributes["SubTitleText"];
				if (attr == null)
				{
					throw new Exception("Smideo video project file corrupted.");
				}
				// The subtitle text and its colour are required, but they are hashed only after
				// the formatting attributes, to follow Save's order.
				string subTitleText = attr.Value;

				// SubTitleTextColor
				attr = childNode.Attributes["SubTitleTextColor"];
				if (attr == null)
				{
					throw new Exception("Smideo video project file corrupted.");
				}
				Color subTitleTextColor = Globals.GetColorFromVG(Int32.Parse(attr.Value));

				// SubTitleTextBold
				attr = childNode.Attributes["SubTitleTextBold"];
				// Each formatting attribute is optional. When one is absent, its Constants default
				// is used and nothing is hashed for it.
				bool subTitleTextBold = Constants.DefaultSubTitleTextBold;
				if (attr != null)
				{
					crc16 = CRC16Small.GetCRC16Small(crc16, attr.Value);
					subTitleTextBold = bool.Parse(attr.Value);
				}

				// SubTitleTextFont
				attr = childNode.Attributes["SubTitleTextFont"];
				string subTitleTextFont = Constants.DefaultSubTitleTextFont;
				if (attr != null)
				{
					crc16 = CRC16Small.GetCRC16Small(crc16, attr.Value);
					subTitleTextFont = attr.Value;
				}

				// SubTitleTextSize
				attr = childNode.Attributes["SubTitleTextSize"];
				int subTitleTextSize = Constants.DefaultSubTitleTextSize;
				if (attr != null)
				{
					crc16 = CRC16Small.GetCRC16Small(crc16, attr.Value);
					subTitleTextSize = Int32.Parse(attr.Value);
				}

				// TextPositionVert
				attr = childNode.Attributes["TextPositionVert"];
				string textPositionVert = Constants.DefaultTextPositioningVert;
				if (attr != null)
				{
					crc16 = CRC16Small.GetCRC16Small(crc16, attr.Value);
					textPositionVert = attr.Value;
				}

				// TextPositionHor
				attr = childNode.Attributes["TextPositionHor"];
				string textPositionHor = Constants.DefaultTextPositionHor;
				if (attr != null)
				{
					crc16 = CRC16Small.GetCRC16Small(crc16, attr.Value);
					textPositionHor = attr.Value;
				}

				// TextPositionStrong
				attr = childNode.Attributes["TextPositionStrong"];
				bool textPositionStrong = Constants.DefaultTextPositioningStrong;
				if (attr != null)
				{
					crc16 = CRC16Small.GetCRC16Small(crc16, attr.Value);
					textPositionStrong = bool.Parse(attr.Value);
				}

				// TitleTextBold
				attr = childNode.Attributes["TitleTextBold"];
				bool titleTextBold = Constants.DefaultTitleTextBold;
				if (attr != null)
				{
					crc16 = CRC16Small.GetCRC16Small(crc16, attr.Value);
					titleTextBold = bool.Parse(attr.Value);
				}

				// TitleTextFont
				attr = childNode.Attributes["TitleTextFont"];
				string titleTextFont = Constants.DefaultTitleTextFont;
				if (attr != null)
				{
					crc16 = CRC16Small.GetCRC16Small(crc16, attr.Value);
					titleTextFont = attr.Value;
				}

				// TitleTextSize
				attr = childNode.Attributes["TitleTextSize"];
				int titleTextSize = Constants.DefaultTitleTextSize;
				if (attr != null)
				{
					crc16 = CRC16Small.GetCRC16Small(crc16, attr.Value);
					titleTextSize = Int32.Parse(attr.Value);
				}
				// Save hashes the subtitle text and colour after the formatting attributes.
				crc16 = CRC16Small.GetCRC16Small(crc16, subTitleText);
				// The subtitle colour is hashed here, after the formatting values.
				crc16 = CRC16Small.GetCRC16Small(crc16, childNode.Attributes["SubTitleTextColor"].Value);

				if (type == "picture")
				{
					// Do some error checking for some special cases
					// The black image is used as text content
					if (file.Contains(AppPaths.GetAppDirectory()) && file.Contains("black.jpg"))
					{
						type = "text";
					}
					else
					{
						if (!File.Exists(file))
						{
							// A missing picture file drops the entry and continues with the next
							// one. Its TimeToShow attribute is not read or hashed.
							continue;
						}

						ContentPictureFile pictureFile = new ContentPictureFile(file);

						// TimeToShow
						attr = childNode.Attributes["TimeToShow"];
						if (attr == null)
						{
							throw new Exception("Smideo video project file corrupted.");
						}
						crc16 = CRC16Small.GetCRC16Small(crc16, attr.Value);
						pictureFile.TimeToShow = Int32.Parse(attr.Value);
						pictureFile.Title = titleText;
						pictureFile.TitleColor = titleTextColor;
						pictureFile.SubTitle = subTitleText;
						pictureFile.SubTitleColor = subTitleTextColor;
						// The item is added to the list before its formatting values are set.
						// Because it is the same object, the entry in the list still receives
						// them.
						this.m_lstContent.Add(pictureFile);

						pictureFile.SubTitleTextBold = subTitleTextBold;
						pictureFile.SubTitleTextFont = subTitleTextFont;
						pictureFile.SubTitleTextSize = subTitleTextSize;
						pictureFile.TextPositionVert = textPositionVert;
						pictureFile.TextPositionHor = textPositionHor;
						pictureFile.TextPositionStrong = textPositionStrong;
						pictureFile.TitleTextBold = titleTextBold;
						pictureFile.TitleTextFont = titleTextFont;
						pictureFile.TitleTextSize = titleTextSize;
					}
				}

				// Create the text file
				if (type == "text")
				{
					// Text items come either from a "text" type or from the black.jpg picture case
					// above. They need a TimeToShow attribute.
					ContentText textFile = new ContentText();

					// TimeToShow
					attr = childNode.Attributes["TimeToShow"];
					if (attr == null)
					{
						throw new Exception("Smideo video project file corrupted.");
					}
					crc16 = CRC16Small.GetCRC16Small(crc16, attr.Value);

					textFile.TimeToShow = Int32.Parse(attr.Value);
					textFile.Title = titleText;
					textFile.TitleColor = titleTextColor;
					textFile.SubTitle = subTitleText;
					textFile.SubTitleColor = subTitleTextColor;

					textFile.SubTitleTextBold = subTitleTextBold;
					textFile.SubTitleTextFont = subTitleTextFont;
					textFile.SubTitleTextSize = subTitleTextSize;
					textFile.TextPositionVert = textPositionVert;
					textFile.TextPositionHor = textPositionHor;
					textFile.TextPositionStrong = textPositionStrong;
					textFile.TitleTextBold = titleTextBold;
					textFile.TitleTextFont = titleTextFont;
					textFile.TitleTextSize = titleTextSize;

					this.m_lstContent.Add(textFile);
				}

				// Any other type is read as a video chunk with required StartTime and Length
				// attributes.
				if (type != "text" && type != "picture")
				{
					// StartTime
					attr = childNode.Attributes["StartTime"];
					if (attr == null)
					{
						throw new Exception("Smideo video project file corrupted.");
					}
					crc16 = CRC16Small.GetCRC16Small(crc16, attr.Value);
					int startTime = Int32.Parse(attr.Value);

					// Length
					attr = childNode.Attributes["Length"];
					if (attr == null)
					{
						throw new Exception("Smideo video project file corrupted.");
					}
					crc16 = CRC16Small.GetCRC16Small(crc16, attr.Value);
					int length = Int32.Parse(attr.Value);

					// UseAudio
					attr = childNode.Attributes["UseAudio"];
					bool UseAudio = Constants.DefaultUseAudio;
					// When the UseAudio attribute is absent, the value is false, not
					// Constants.DefaultUseAudio, and nothing is hashed for it.
					if (attr == null)
					{
						// most probably an old chunk (v1.1.04 or lower)
						// just use no audio
						UseAudio = false;
					}
					else
					{
						crc16 = CRC16Small.GetCRC16Small(crc16, attr.Value);
						UseAudio = bool.Parse(attr.Value);
					}

					// Check whether the video file still exists
					if (File.Exists(file))
					{
						// The chunk is created only if the file still exists. All of its
						// attributes have already been hashed either way, so a missing video does
						// not change the checksum.
						ContentVideoChunk videoFile = new ContentVideoChunk(file, startTime, length);
						videoFile.UseAudio = UseAudio;
						videoFile.Title = titleText;
						videoFile.TitleColor = titleTextColor;
						videoFile.SubTitle = subTitleText;
						videoFile.SubTitleColor = subTitleTextColor;

						videoFile.SubTitleTextBold = subTitleTextBold;
						videoFile.SubTitleTextFont = subTitleTextFont;
						videoFile.SubTitleTextSize = subTitleTextSize;
						videoFile.TextPositionVert = textPositionVert;
						videoFile.TextPositionHor = textPositionHor;
						videoFile.TextPositionStrong = textPositionStrong;
						videoFile.TitleTextBold = titleTextBold;
						videoFile.TitleTextFont = titleTextFont;
						videoFile.TitleTextSize = titleTextSize;
						videoFile.UseAudio = UseAudio;

						this.m_lstContent.Add(videoFile);
					}
				}
			}
		}
	}



	// Class holding the information about the content files in the toolbox
	class SmideoProjectVideoContentToolbar
	{
		// The content files belonging to the toolbox
		private List<ContentFile> m_lstToolbarItems;
		/// <summary>
		/// Live list of the toolbar items, which Save writes and Load refills.
		/// </summary>
		public List<ContentFile> ItemsList { get { return m_lstToolbarItems; } }

		public SmideoProjectVideoContentToolbar()
		{
			m_lstToolbarItems = new List<ContentFile>();
		}

		/// <summary>
		/// Writes one ContentEntry per toolbar item. Unlike the video sequence, Type is hashed
		/// here, followed by the file name and, for "video" items, the chunk size and audio flag.
		/// </summary>
		public XmlElement Save(string strFileName, XmlDocument xmlDoc, ref UInt16 crc16)
		{
			// VideoContentToolbar
			XmlElement xmlElementVideoContentToolbar = xmlDoc.CreateElement("VideoContentToolbar");

			int nFile = 0;
			foreach (ContentFile tmpContentFile in m_lstToolbarItems)
			{
				// ContentEntry
				XmlElement xmlElementContentEntry = xmlDoc.CreateElement("ContentEntry");
				nFile++;

				// Save the type and the filename
				xmlElementContentEntry.SetAttribute("Type", tmpContentFile.Type);
				// Type is hashed before the file name. Load in this class hashes them in that same
				// order.
				crc16 = CRC16Small.GetCRC16Small(crc16, tmpContentFile.Type);

				string filename = tmpContentFile.FileName;
				if (filename.Contains(Path.GetDirectoryName(strFileName) + Path.DirectorySeparatorChar))
				{
					filename = filename.Replace(Path.GetDirectoryName(strFileName) + Path.DirectorySeparatorChar, "*Project path*" + Path.DirectorySeparatorChar);
				}
				xmlElementContentEntry.SetAttribute("File", filename);
				crc16 = CRC16Small.GetCRC16Small(crc16, filename);

				// Only "video" items cast to ContentVideoFile and store ChunkSize and UseAudio.
				// All other items store just Type and File.
				if (tmpContentFile.Type == "video")
				{
					ContentVideoFile videoFile = (ContentVideoFile)tmpContentFile;
					xmlElementContentEntry.SetAttribute("ChunkSize", videoFile.ChunkSize.ToString());
					crc16 = CRC16Small.GetCRC16Small(crc16, videoFile.ChunkSize.ToString());
					xmlElementContentEntry.SetAttribute("UseAudio", videoFile.UseAudio.ToString());
					crc16 = CRC16Small.GetCRC16Small(crc16, videoFile.UseAudio.ToString());
				}

				// Append the new content entry node
				xmlElementVideoContentToolbar.AppendChild(xmlElementContentEntry);
			}

			return xmlElementVideoContentToolbar;
		}

		/// <summary>
		/// Refills the toolbar from the single VideoContentToolbar element, checking that each
		/// item's file still exists.
		/// </summary>
		public void Load(string strFileName, XmlDocument xmlDoc, ref UInt16 crc16)
		{
			// Existing items are removed first, so the toolbar shows only what the file lists.
			this.m_lstToolbarItems.Clear();

			XmlNodeList nodeList = xmlDoc.GetElementsByTagName("VideoContentToolbar");

			// There has to be exactly one such element
			if (nodeList.Count != 1)
			{
				throw new Exception("Smideo video project file corrupted.");
			}


			// Get all the children of the VideoContentToolbar element
			foreach (XmlNode childNode in nodeList[0].ChildNodes)
			{

				// Read the type
				XmlAttribute attrib = childNode.Attributes["Type"];
				if (attrib == null)
				{
					throw new Exception("Smideo video project file corrupted.");
				}
				string type = attrib.Value;
				// Type is hashed here, matching the toolbar Save.
				crc16 = CRC16Small.GetCRC16Small(crc16, attrib.Value);

				// Get the file name
				attrib = childNode.Attributes["File"];
				if (attrib == null)
				{
					throw new Exception("Smideo video project file corrupted.");
				}

				string file = attrib.Value;
				crc16 = CRC16Small.GetCRC16Small(crc16, attrib.Value);

				if (file.Contains("*Project path*"))
				{
					file = file.Replace("*Project path*", Path.GetDirectoryName(strFileName));
				}

				// Create the video file
				if (type == "video")
				{
					// Get the ChunkSize
					attrib = childNode.Attributes["ChunkSize"];
					if (attrib == null)
					{
						throw new Exception("Smideo video project file corrupted.");
					}
					// ChunkSize is required for video. A value that is not an integer throws
					// before it is hashed.
					int chunksize = Int32.Parse(attrib.Value);
					crc16 = CRC16Small.GetCRC16Small(crc16, attrib.Value);

					// UseAudio
					attrib = childNode.Attributes["UseAudio"];
					bool UseAudio = Constants.DefaultUseAudio;
					// Unlike the video sequence, a missing UseAudio attribute keeps
					// Constants.DefaultUseAudio. When the attribute is present, it is parsed and
					// hashed.
					if (attrib != null)
					{
						// Only overwrite in case the attribute is found
						UseAudio = bool.Parse(attrib.Value);
						crc16 = CRC16Small.GetCRC16Small(crc16, attrib.Value);
					}

					// Check whether the file still exists
					if (File.Exists(file))
					{
						ContentFile videoFile = new ContentVideoFile(file, chunksize);
						((ContentVideoFile)videoFile).UseAudio = UseAudio;
						m_lstToolbarItems.Add(videoFile);
					}
					else
					{
						// A missing video file is reported in a message box, using the language
						// entry followed by the file path. The load then continues with the next
						// entry.
						MessageBox.Show(Globals.Language.GetEntry("followingFileBelongingInProjectCouldNotBeAdded") + file);
					}
				}
				// Create the and image file
				else
				{
					// Check whether the file still exists
					if (!String.IsNullOrEmpty(file) && File.Exists(file))
					{
						// Every type other than "video" is loaded as a picture. An entry with an
						// empty or missing file is skipped without any message.
						ContentFile imageFile = new ContentPictureFile(file);
						m_lstToolbarItems.Add(imageFile);
					}
				}
			}
		}
	}
}
