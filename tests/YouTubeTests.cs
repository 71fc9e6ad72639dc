// YouTube downloads: the page parsers on small pages (duration, stream choice), and the download
// window against the web stand-in: a stream that cannot be fetched, a conversion that reports an
// unsupported format, and Cancel during the download.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GaldaDex.Youtube;
using NUnit.Framework;
using Smideo.Forms;
using Smideo.Helpers;
using YouTube.Dynamic;

namespace SmideoTests
{
    [TestFixture]
    public class YouTubeTests
    {
        /// <summary>
        /// Each test gets a fresh folder. The download window is built with it as its target
        /// folder, and the tests check it afterwards for leftover .mp4 files.
        /// </summary>
        private string m_strFolder;

        [SetUp]
        public void MakeFolder()
        {
            m_strFolder = TestTools.NewFolder();
        }

        [TearDown]
        public void RemoveFolder()
        {
            // The recursive delete removes whatever a test leaves in the folder, including
            // subfolders.
            Directory.Delete(m_strFolder, true);
        }

        [Test]
        public void DurationOfAnHourOrMoreKeepsItsHour()
        {
            // PT75M06S holds 75 minutes and 6 seconds. The expected "75:06" shows that minutes
            // above 59 are not split off into hours.
            Assert.AreEqual("75:06", Html.GetDurationFromContent("<meta itemprop=\"duration\" content=\"PT75M06S\">"));
        }

        [Test]
        public void DurationWithoutMinutesOrSeconds()
        {
            // With no M part the minutes come out as 0, so "PT45S" gives "0:45".
            Assert.AreEqual("0:45", Html.GetDurationFromContent("<meta itemprop=\"duration\" content=\"PT45S\">"));
            // With no S part the seconds become "00", so "PT3M" gives "3:00".
            Assert.AreEqual("3:00", Html.GetDurationFromContent("<meta itemprop=\"duration\" content=\"PT3M\">"));
        }

        [Test]
        public void PageWithOnlySmallStreamsGivesItsStream()
        {
            string strPage = "<script>var ytplayer = {\"args\": {\"url_encoded_fmt_stream_map\": " +
                "\"quality=small\\u0026sig=SIG17\\u0026url=http%3A%2F%2Fwww.youtube.com%2Fvideoplayback%3Fitag%3D17\"}};</script>";
            // The expected URL is the decoded url field with the sig value appended as a signature
            // parameter. The only entry has quality=small, and it is the one returned.
            Assert.AreEqual("http://www.youtube.com/videoplayback?itag=17&signature=SIG17", Html.GetYouTubeDownloadUrlv2(strPage));
        }

        /// <summary>
        /// The page is the stand-in's; its stream lies on a host the stand-in does not serve, so
        /// the download ends with 502 Bad Gateway.
        /// </summary>
        [Test]
        public void FailedDownloadIsReportedAndGivesNoFile()
        {
            // The handler collects the text of each message box into boxes.Texts, so a shown error
            // can be checked by the test.
            using (ModalHandler boxes = ModalHandler.MessageBoxes())
            {
                FormDownloadYT form = ShowWithPage();
                try
                {
                    ((YouTubeHTML)Field(form, "m_ytDownloader")).m_youtube_video_url =
                        new YouTubeVideoUrl(22, "http://r1.googlevideo.example/videoplayback?itag=22");
                    ((Button)Field(form, "btnDownload")).PerformClick();
                    // The wait ends once an error box has appeared or the form has closed itself.
                    // A false result means the 10000 limit ran out first.
                    Assert.IsTrue(TestTools.PumpUntil(() => boxes.Texts.Count > 0 || form.IsDisposed, 10000), "the download did not end");
                    Assert.AreEqual(1, boxes.Texts.Count, "no error was shown");
                    // StartsWith is used because the box text begins with the language entry and
                    // may carry more text after it.
                    StringAssert.StartsWith(Globals.Language.GetEntry("FormDownloadYT.Download.Error"), boxes.Texts[0]);
                    Assert.AreNotEqual(DialogResult.OK, form.DialogResult);
                    Assert.IsNull(form.newfilename);
                    CollectionAssert.IsEmpty(Directory.GetFiles(m_strFolder, "*.mp4"));
                }
                finally
                {
                    // Disposing in finally closes the window even when an assertion above has
                    // failed.
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// The converter's thread reports an ffmpeg line about an unsupported codec, then its end.
        /// </summary>
        [Test]
        public void UnsupportedFormatEndsWithoutOK()
        {
            string strDownload = Path.Combine(m_strFolder, "clip.flv");
            // The content "FLV" is not a real video. The file only has to exist, so the test can
            // check that the unsupported format deletes it.
            File.WriteAllText(strDownload, "FLV");
            using (ModalHandler boxes = ModalHandler.MessageBoxes())
            {
                FormDownloadYT form = new FormDownloadYT(m_strFolder);
                try
                {
                    form.Show();
                    // m_strResultFile is private, so reflection sets it to make the window treat
                    // the written file as its download.
                    typeof(FormDownloadYT).GetField("m_strResultFile", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, strDownload);
                    form.newfilename = strDownload + ".converted";
                    // The private handlers are called directly with a null sender, in the
                    // converter's order: first the output line, then completion.
                    Invoke(form, "converter_Output", null, "Unsupported codec with id 0 for input stream 0");
                    Invoke(form, "converter_Completed", null, EventArgs.Empty);
                    Assert.AreEqual(1, boxes.Texts.Count);
                    StringAssert.StartsWith(Globals.Language.GetEntry("youtubeDownloadHasUnsupportedFormat"), boxes.Texts[0]);
                    Assert.IsTrue(form.errorOccurred);
                    // Besides the error box and errorOccurred, the unsupported format must also
                    // delete the downloaded file.
                    Assert.IsFalse(File.Exists(strDownload));
                    Assert.AreEqual(DialogResult.Cancel, form.DialogResult);
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// Cancel is pressed right after Download, before the window handles any message.
        /// </summary>
        [Test]
        public void CancelStopsTheDownload()
        {
            using (ModalHandler boxes = ModalHandler.MessageBoxes())
            {
                FormDownloadYT form = ShowWithPage();
                try
                {
                    // The clicks leave the label showing either the Started or the Complete entry.
                    // Either text, or a disposed form, counts as the download having ended.
                    Label progress = (Label)Field(form, "lbProgress");
                    string[] ends = { Globals.Language.GetEntry("FormDownloadYT.Download.Started"), Globals.Language.GetEntry("FormDownloadYT.Download.Complete") };
                    ((Button)Field(form, "btnDownload")).PerformClick();
                    ((Button)Field(form, "btnCancel")).PerformClick();
                    Assert.IsTrue(TestTools.PumpUntil(() => ends.Contains(progress.Text) || form.IsDisposed, 10000), "the download did not end");
                    // This condition is never true, so the call just pumps messages for 300 ms.
                    // That lets late events from the cancelled download arrive before the asserts.
                    TestTools.PumpUntil(() => false, 300);
                    Assert.AreEqual(DialogResult.Cancel, form.DialogResult);
                    Assert.IsNull(form.newfilename);
                    CollectionAssert.IsEmpty(Directory.GetFiles(m_strFolder, "*.mp4"));
                    // No box may appear, because a cancel is not reported as an error.
                    CollectionAssert.IsEmpty(boxes.Texts);
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// The download window on a stand-in watch page, as typed into its address box.
        /// </summary>
        private FormDownloadYT ShowWithPage()
        {
            FormDownloadYT form = new FormDownloadYT(m_strFolder);
            form.Show();
            ((TextBox)Field(form, "txtURL")).Text = "http://www.youtube.com/watch?v=YouTubeTest";
            // The label already holds the clip title right after Text is set. So setting the
            // address loads and reads the page before ShowWithPage returns.
            Assert.AreEqual("Test clip YouTubeTest", ((Label)Field(form, "labelInfo")).Text);
            return form;
        }

        private static object Field(object owner, string name)
        {
            // Reaches private controls and fields of the form by name.
            return TestTools.Field(owner, name);
        }

        private static void Invoke(object owner, string method, params object[] args)
        {
            // Only non-public instance methods are searched. The params array carries the
            // handler's arguments in order, for example a null sender and then the event data.
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }
    }
}
