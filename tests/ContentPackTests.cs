// Content packs (issue 11): the download window lists the packs of the index, and a downloaded
// pack lands in the library folders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using AbCommons.Internet;
using NUnit.Framework;
using Smideo;
using Smideo.Helper;
using Smideo.Helpers;

namespace SmideoTests
{
    [TestFixture]
    public class ContentPackTests
    {
        [Test]
        public void PacksAreListedAndDownloadedIntoLibrary()
        {
            // The expected packs are read straight from the index URL that the language entry
            // names, so the checks below follow whatever the server publishes rather than fixed
            // values.
            XmlDocument index = new XmlDocument();
            index.LoadXml(InternetTools.DownloadURL(Globals.Language.GetEntry("infoUrlForLocalizedContentInfos")));
            XmlNodeList entries = index.GetElementsByTagName("entry");
            // Category folders are counted before the window opens, so the final checks can expect
            // the old count plus one per entry. For example, 3 picture folders and 2 entries must
            // end as 5.
            int nPictureCategories = Directory.GetDirectories(Globals.AppSettings.UserPicturesLibraryPath).Length;
            int nAudioCategories = Directory.GetDirectories(Globals.AppSettings.UserAudioLibraryPath).Length;

            using (DownloadContentForm form = new DownloadContentForm())
            {
                form.Show();
                // The list box is reached by its field name as a string, so renaming the field in
                // the form fails only when this test runs.
                ListBox packs = (ListBox)TestTools.Field(form, "listBoxPacks");
                Assert.IsTrue(TestTools.PumpUntil(() => packs.Items.Count > 0, 15000), "no pack listed");
                Assert.AreEqual(entries.Count, packs.Items.Count);
                for (int i = 0; i < entries.Count; i++)
                {
                    // NUnit's StartsWith takes the prefix first, so each listed item's Description
                    // must begin with the index's description and may carry extra text after it.
                    // Items are compared by position, which relies on the list keeping the index
                    // order. Each item is selected, so the download below takes all of them.
                    StringAssert.StartsWith(entries[i]["description"].InnerText, ((ContentDownload)packs.Items[i]).Description);
                    packs.SetSelected(i, true);
                }

                // The click handler is private, so it is looked up by its exact name and invoked
                // with a null sender and null event args. The handler must therefore not use
                // either argument. If the name changes, GetMethod returns null and Invoke throws.
                typeof(DownloadContentForm).GetMethod("buttonDonwload_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { null, null });
                // Either disposal or hiding counts as closed, so the wait ends whether the form
                // disposes itself or only hides. The 30 s limit covers downloading and unpacking
                // every selected pack.
                Assert.IsTrue(TestTools.PumpUntil(() => form.IsDisposed || !form.Visible, 30000), "the window did not close after the download");
            }

            foreach (XmlNode entry in entries)
            {
                // A pack counts as installed when the settings key "smideo.downloaded." plus its
                // URL reads true. The default false makes a key that was never written read as not
                // installed.
                Assert.IsTrue(SmideoSettings.SettingsKeeper.GetValue("smideo.downloaded." + entry["url"].InnerText, false));
            }
            // Each pack brings a picture category and a music category.
            Assert.AreEqual(nPictureCategories + entries.Count, Directory.GetDirectories(Globals.AppSettings.UserPicturesLibraryPath).Length);
            Assert.AreEqual(nAudioCategories + entries.Count, Directory.GetDirectories(Globals.AppSettings.UserAudioLibraryPath).Length);
            // Both searches go through all subfolders because the files land inside category
            // folders. They only require at least one .jpg and one .mp3 somewhere in the
            // libraries, not one per pack.
            Assert.IsNotEmpty(Directory.GetFiles(Globals.AppSettings.UserPicturesLibraryPath, "*.jpg", SearchOption.AllDirectories));
            Assert.IsNotEmpty(Directory.GetFiles(Globals.AppSettings.UserAudioLibraryPath, "*.mp3", SearchOption.AllDirectories));
        }

        /// <summary>
        /// A pack the server does not deliver (the web stand-in answers 502 for an unknown host)
        /// must be reported as a download error and not be marked as installed.
        /// </summary>
        [Test]
        public void FailedPackDownloadIsReported()
        {
            string strUrl = "http://downloads.invalid/downloads/pack.zip";
            using (DownloadContentForm form = new DownloadContentForm())
            {
                Label status = (Label)TestTools.Field(form, "labelStatus");
                // The status text is captured first, so the wait ends on any change to it; which
                // message appeared is checked afterwards.
                string strBefore = status.Text;
                // The download task is called directly on a form that was never shown, with a
                // target zip under ProjectsPath.
                form.taskDownloadAndUnpack(strUrl, Globals.AppSettings.ProjectsPath + "\\content-failed.zip");
                Assert.IsTrue(TestTools.PumpUntil(() => status.Text != strBefore, 15000), "the download did not end");
                // After a progress step the window asks the one in DownloadContentForm.me to close
                // 1 s later; that must pass before another test opens the window.
                Thread.Sleep(1500);

                // The status must begin with the localized download-error entry, and details may
                // follow it.
                StringAssert.StartsWith(Globals.Language.GetEntry("ContentLibraryForm.ErrorDownloading"), status.Text);
            }
            Assert.IsFalse(SmideoSettings.SettingsKeeper.GetValue("smideo.downloaded." + strUrl, false));
        }

        /// <summary>
        /// A second download started while a pack of the first one is still coming in must not
        /// take that pack's file: the slow pack (here from a server that holds back its second
        /// half) is still installed.
        /// </summary>
        [Test]
        public void SecondBatchLeavesRunningDownloadAlone()
        {
            XmlDocument index = new XmlDocument();
            index.LoadXml(InternetTools.DownloadURL(Globals.Language.GetEntry("infoUrlForLocalizedContentInfos")));
            XmlNodeList entries = index.GetElementsByTagName("entry");
            // The second index entry's bytes are fetched beforehand so the local server can serve
            // a real pack under another URL. The index needs at least two entries, or entries[1]
            // is null and the test fails here.
            byte[] pack = new WebClient().DownloadData(entries[1]["url"].InnerText);

            // Binding port 0 lets the system pick a free port. The listener is stopped again so
            // that HttpListener can take that port; its prefix must end in a slash.
            TcpListener freePort = new TcpListener(IPAddress.Loopback, 0);
            freePort.Start();
            string strServer = "http://127.0.0.1:" + ((IPEndPoint)freePort.LocalEndpoint).Port + "/";
            freePort.Stop();
            string strSlowUrl = strServer + "slow-pack.zip";
            HttpListener server = new HttpListener();
            server.Prefixes.Add(strServer);
            server.Start();
            ManualResetEvent release = new ManualResetEvent(false);
            // BeginGetContext is called only once, so the server answers exactly one request: the
            // slow pack.
            server.BeginGetContext(delegate(IAsyncResult ar)
            {
                HttpListenerResponse response = server.EndGetContext(ar).Response;
                // The full length is announced, but only the first half is written and flushed, so
                // the client keeps waiting for more. With integer division, a 1,000,001-byte pack
                // sends 500,000 bytes now and 500,001 after release.
                response.ContentLength64 = pack.Length;
                response.OutputStream.Write(pack, 0, pack.Length / 2);
                response.OutputStream.Flush();
                release.WaitOne();
                response.OutputStream.Write(pack, pack.Length / 2, pack.Length - pack.Length / 2);
                response.Close();
            }, null);

            try
            {
                using (DownloadContentForm form = new DownloadContentForm())
                {
                    ListBox packs = (ListBox)TestTools.Field(form, "listBoxPacks");
                    // The list gets its own three items, with the slow pack placed between two
                    // real index packs. The third item's URL serves the same bytes as the slow
                    // one.
                    packs.DataSource = new List<ContentDownload>
                    {
                        new ContentDownload { Description = "first", DownloadUrl = entries[0]["url"].InnerText },
                        new ContentDownload { Description = "slow", DownloadUrl = strSlowUrl },
                        new ContentDownload { Description = "second batch", DownloadUrl = entries[1]["url"].InnerText },
                    };
                    MethodInfo download = typeof(DownloadContentForm).GetMethod("buttonDonwload_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                    packs.SetSelected(0, true);
                    packs.SetSelected(1, true);
                    download.Invoke(form, new object[] { null, null });
                    // The test reads the field i as the number of packs still outstanding. With 2
                    // selected, the fast one coming in leaves 1.
                    Assert.IsTrue(TestTools.PumpUntil(() => (int)TestTools.Field(form, "i") == 1, 15000), "the first pack did not come in");

                    // The selection is cleared so the second batch holds only the third item.
                    packs.ClearSelected();
                    packs.SetSelected(2, true);
                    download.Invoke(form, new object[] { null, null });
                    Assert.IsTrue(TestTools.PumpUntil(() => (int)TestTools.Field(form, "i") == 1, 15000), "the second batch did not come in");

                    // Release lets the callback write the second half and close the response,
                    // which brings the count to 0.
                    release.Set();
                    Assert.IsTrue(TestTools.PumpUntil(() => (int)TestTools.Field(form, "i") == 0, 10000), "the slow pack did not come in");
                }
                Assert.IsTrue(SmideoSettings.SettingsKeeper.GetValue("smideo.downloaded." + strSlowUrl, false));
            }
            finally
            {
                // The event is set again here so that a failed assertion cannot leave the server
                // callback blocked forever. Setting a ManualResetEvent twice has no further
                // effect.
                release.Set();
                server.Close();
            }
        }
    }
}
