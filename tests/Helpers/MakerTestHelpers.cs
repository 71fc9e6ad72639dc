// Stand-ins for the test helpers of the maker's libraries (AbFlexTrans.Tests.UnitTestHelper,
// AbCommons.Tests.UnitTestHelperBase): they check the release description (pad_file.xml beside the
// program), the languages and the published update information, and report what is wrong.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using AbCommons.Internet;
using NUnit.Framework;

namespace AbFlexTrans.Tests
{
    public static class UnitTestHelper
    {
        public const string PadFileName = "pad_file.xml";

        /// <summary>
        /// Adds a problem for every value of the PAD file (&lt;Pad&gt;&lt;AppName/&gt;&lt;Version/&gt;&lt;Year/&gt;&lt;/Pad&gt;,
        /// beside the test assembly, i.e. in out/) that differs from the given one, and for every
        /// language of aft that cannot be had by its own culture and subculture.
        /// </summary>
        public static void CheckValidityOfPadFiles(ref Dictionary<string, string> problems, string version, string year, string appName, global::AbFlexTrans.AbFlexTrans aft)
        {
            string padFile = Path.Combine(TestContext.CurrentContext.TestDirectory, PadFileName);
            if (!File.Exists(padFile))
            {
                problems[PadFileName] = "missing: " + padFile;
            }
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(padFile);
                Compare(problems, doc, "AppName", appName);
                Compare(problems, doc, "Version", version);
                Compare(problems, doc, "Year", year);
            }

            if (aft.AllLanguages.Count == 0)
            {
                problems["languages"] = "no language loaded";
            }
            foreach (LanguageInfo li in aft.AllLanguages)
            {
                string name = li.LanguageCultureName + "-" + li.LanguageSubcultureName;
                if (string.IsNullOrEmpty(li.LanguageName) || aft.GetLanguage(li.LanguageCultureName, li.LanguageSubcultureName) != li)
                {
                    problems["language " + name] = "has no name or cannot be selected by its culture";
                }
            }
        }

        private static void Compare(Dictionary<string, string> problems, XmlDocument doc, string element, string expected)
        {
            XmlElement e = doc.DocumentElement[element];
            string actual = e == null ? null : e.InnerText.Trim();
            if (actual != expected)
            {
                problems[PadFileName + " " + element] = string.Format("is '{0}', expected '{1}'", actual, expected);
            }
        }
    }
}

namespace AbCommons.Tests
{
    public static class UnitTestHelperBase
    {
        /// <summary>
        /// Adds a problem when the update information at url cannot be downloaded or read, or
        /// when the version it publishes is lower than the running one.
        /// </summary>
        public static void ReportUpdateXmlProblems(ref Dictionary<string, string> problems, float version, string url)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(InternetTools.DownloadURL(url));
                float published = float.Parse(doc.DocumentElement["Version"].InnerText.Trim(), CultureInfo.InvariantCulture);
                if (published < version)
                {
                    problems["update info " + url] = string.Format(CultureInfo.InvariantCulture,
                        "publishes version {0}, lower than the running {1}", published, version);
                }
            }
            catch (Exception ex)
            {
                problems["update info " + url] = "cannot be read: " + ex.Message;
            }
        }

        /// <summary>
        /// Fails the test run, listing the collected problems, when there are any.
        /// </summary>
        public static void ReportPadProblems(string version, string year, Dictionary<string, string> problems)
        {
            if (problems.Count == 0)
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Release {0} ({1}) has {2} problem(s):", version, year, problems.Count).AppendLine();
            foreach (KeyValuePair<string, string> problem in problems)
            {
                sb.AppendLine(problem.Key + ": " + problem.Value);
            }
            Assert.Fail(sb.ToString());
        }
    }
}
