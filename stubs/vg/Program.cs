// Stand-in for vg.exe, the video generator that FormVideoCreationProgress runs as
// vg.exe "<project file>". It reads the project file written by SmideoProject.Save, reports
// "[Message]Processing <n> from <total>" for each sequence item, writes a plain text record of
// what would have been rendered into the target file (not a video) and ends with "[Exit]".
// Errors are reported as "[Error]<text>" and exit code 1. The stop event "SmideoVGStop" is not
// listened to: named events do not cross processes under Mono, so a cancel ends through the
// form's kill path.
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;

namespace VideoGenerator
{
    static class Program
    {
        private const string ProjectPathToken = "*Project path*";

        static int Main(string[] args)
        {
            try
            {
                if (args.Length < 1)
                {
                    throw new Exception("No project file given.");
                }
                Generate(args[0]);
                WriteLine("[Exit]");
                return 0;
            }
            catch (Exception ex)
            {
                WriteLine("[Error]" + ex.Message);
                WriteLine("[Exit]");
                return 1;
            }
        }

        private static void Generate(string strProjectFile)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(strProjectFile);
            string strProjectDir = Path.GetDirectoryName(Path.GetFullPath(strProjectFile));

            XmlElement project = SingleElement(xmlDoc, "SmideoProject");
            XmlElement settings = SingleElement(xmlDoc, "GeneralSettings");
            XmlElement sequence = SingleElement(xmlDoc, "VideoSequence");
            XmlElement audio = SingleElement(xmlDoc, "AudioSequence");

            string strTarget = settings.GetAttribute("TargetFileName");
            if (strTarget.Length == 0)
            {
                throw new Exception("Project file has no target file.");
            }

            StringBuilder record = new StringBuilder();
            record.AppendLine("Video generator stand-in: render record (not a video)");
            record.AppendLine("Project: " + strProjectFile);
            record.AppendLine("Edition: " + project.GetAttribute("Edition"));
            record.AppendLine("Resolution: " + settings.GetAttribute("TargetResolution"));
            record.AppendLine("Effects: " + settings.GetAttribute("TargetEffects"));
            record.AppendLine();
            record.AppendLine("Video sequence:");

            XmlNodeList entries = sequence.GetElementsByTagName("ContentEntry");
            int nStart = 0;
            for (int i = 0; i < entries.Count; i++)
            {
                WriteLine("[Message]Processing " + (i + 1) + " from " + entries.Count);

                XmlElement entry = (XmlElement)entries[i];
                string strFile = ResolvePath(entry.GetAttribute("File"), strProjectDir);
                string strType = entry.GetAttribute("Type");
                int nLength;
                string strWhat;
                if (strType == "videochunk")
                {
                    nLength = int.Parse(entry.GetAttribute("Length"));
                    strWhat = "video chunk " + Quote(strFile) + " from " + entry.GetAttribute("StartTime")
                        + " s, own audio " + entry.GetAttribute("UseAudio");
                }
                else if (strType == "picture")
                {
                    nLength = int.Parse(entry.GetAttribute("TimeToShow"));
                    // A text slide is stored as a picture entry that points at black.jpg.
                    strWhat = Path.GetFileName(strFile).Equals("black.jpg", StringComparison.OrdinalIgnoreCase)
                        ? "text slide " + Quote(strFile)
                        : "picture " + Quote(strFile);
                }
                else
                {
                    throw new Exception("Unknown content type \"" + strType + "\" in entry " + (i + 1) + ".");
                }
                if (!File.Exists(strFile))
                {
                    strWhat += " (file missing)";
                }

                record.AppendFormat("{0}. {1} s - {2} s: {3}", i + 1, nStart, nStart + nLength, strWhat).AppendLine();
                record.AppendFormat("   title {0} (colour {1}, {2} {3}, bold {4}), subtitle {5} (colour {6}, {7} {8}, bold {9}), position {10}/{11}, strong {12}",
                    Quote(entry.GetAttribute("TitleText")), entry.GetAttribute("TitleTextColor"),
                    entry.GetAttribute("TitleTextFont"), entry.GetAttribute("TitleTextSize"), entry.GetAttribute("TitleTextBold"),
                    Quote(entry.GetAttribute("SubTitleText")), entry.GetAttribute("SubTitleTextColor"),
                    entry.GetAttribute("SubTitleTextFont"), entry.GetAttribute("SubTitleTextSize"), entry.GetAttribute("SubTitleTextBold"),
                    entry.GetAttribute("TextPositionVert"), entry.GetAttribute("TextPositionHor"),
                    entry.GetAttribute("TextPositionStrong")).AppendLine();
                nStart += nLength;
                // Each item takes a fixed half second here, whatever its type or length, so the
                // progress messages come at a steady pace rather than at the speed of real
                // rendering.
                Thread.Sleep(500);
            }
            record.AppendLine("Total length: " + nStart + " s");
            record.AppendLine();
            record.AppendLine("Audio sequence:");

            XmlNodeList tracks = audio.GetElementsByTagName("ContentEntry");
            for (int i = 0; i < tracks.Count; i++)
            {
                XmlElement track = (XmlElement)tracks[i];
                record.AppendFormat("{0}. {1}: fade in {2} ({3} s to level {4}), fade out {5} ({6} s to level {7})",
                    i + 1, Quote(ResolvePath(track.GetAttribute("File"), strProjectDir)),
                    track.GetAttribute("FadeInEnabled"), track.GetAttribute("FadeInDuration"), track.GetAttribute("FadeInLevel"),
                    track.GetAttribute("FadeOutEnabled"), track.GetAttribute("FadeOutDuration"), track.GetAttribute("FadeOutLevel")).AppendLine();
            }

            File.WriteAllText(strTarget, record.ToString(), Encoding.UTF8);
        }

        private static XmlElement SingleElement(XmlDocument xmlDoc, string strName)
        {
            XmlNodeList list = xmlDoc.GetElementsByTagName(strName);
            if (list.Count != 1)
            {
                throw new Exception("Project file corrupted: expected one " + strName + " element.");
            }
            return (XmlElement)list[0];
        }

        private static string ResolvePath(string strPath, string strProjectDir)
        {
            return strPath.Replace(ProjectPathToken, strProjectDir);
        }

        private static string Quote(string strText)
        {
            return "\"" + strText + "\"";
        }

        private static void WriteLine(string strLine)
        {
            Console.Out.WriteLine(strLine);
            Console.Out.Flush();
        }
    }
}
