// Media (issue 8): cutting a video into pieces with thumbnails, audio clips on the audio track
// trimmed to the video length, and the narration recording.
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using NUnit.Framework;
using Smideo;
using Smideo.Content;
using Smideo.Helpers;

namespace SmideoTests
{
    [TestFixture]
    public class MediaTests
    {
        private string m_strFolder;
        private string m_strVideo;
        private string m_strMusic;

        [OneTimeSetUp]
        public void MakeMedia()
        {
            m_strFolder = TestTools.NewFolder();
            m_strVideo = TestTools.MakeMedia(Path.Combine(m_strFolder, "clip.avi"),
                "-f lavfi -i testsrc=d=22:s=320x240 -f lavfi -i sine=d=22 -shortest");
            m_strMusic = TestTools.MakeMedia(Path.Combine(m_strFolder, "music.wav"), "-f lavfi -i sine=d=12");
        }

        [OneTimeTearDown]
        public void RemoveFolder()
        {
            Directory.Delete(m_strFolder, true);
        }

        /// <summary>
        /// 22 s in 10 s pieces: the 2 s left over are merged into the last piece.
        /// </summary>
        [Test]
        public void VideoIsCutIntoPiecesWithThumbnails()
        {
            ContentVideoFile video = new ContentVideoFile(m_strVideo, 10);

            Assert.AreEqual(2, video.Chunks.Count);
            Assert.AreEqual(new[] { 0, 10 }, new[] { video.Chunks[0].StartTime, video.Chunks[1].StartTime });
            Assert.AreEqual(new[] { 10, 12 }, new[] { video.Chunks[0].Length, video.Chunks[1].Length });
            // Each piece shows its own frame (the fallback picture would be the same for both).
            Bitmap first = (Bitmap)video.Chunks[0].Image;
            Bitmap second = (Bitmap)video.Chunks[1].Image;
            Assert.AreEqual(new Size(64, 48), first.Size);
            Assert.IsFalse(SamePixels(first, second), "the pieces have no thumbnails of their own");
        }

        /// <summary>
        /// A 15 s video: a 12 s clip keeps its length and the default fades (5 s, level 50, off);
        /// the next one is cut to the 3 s left (fades shrink to half of that); then the track is
        /// full.
        /// </summary>
        [Test]
        public void AudioClipsAreTrimmedToVideoLength()
        {
            ManageAudioPanel panel = VideoOfSeconds(15);

            ContentAudioFile first = (ContentAudioFile)panel.AudioLayout.AddItem(m_strMusic, null, true).Tag;
            Assert.AreEqual(new[] { 12, 12, 5, 5, 50, 50 }, new[] { first.TotalDuration, first.Duration,
                first.FadeInDuration, first.FadeOutDuration, first.FadeInLevel, first.FadeOutLevel });
            Assert.IsFalse(first.FadeInEnabled || first.FadeOutEnabled);

            ContentAudioFile second = (ContentAudioFile)panel.AudioLayout.AddItem(m_strMusic, null, true).Tag;
            Assert.AreEqual(new[] { 3, 1, 1 }, new[] { second.Duration, second.FadeInDuration, second.FadeOutDuration });

            Assert.IsNull(panel.AudioLayout.AddItem(m_strMusic, null, true));
        }

        /// <summary>
        /// When the sequence gets shorter (FormProject.FillManageAudioPanel refills the video
        /// strip), clips that start after its end are removed, however many, and the last one is
        /// trimmed.
        /// </summary>
        [Test]
        public void ShorterVideoRemovesClipsPastItsEnd()
        {
            ManageAudioPanel panel = VideoOfSeconds(30);
            panel.AudioLayout.AddItem(m_strMusic, null, true);
            panel.AudioLayout.AddItem(m_strMusic, null, true);
            panel.AudioLayout.AddItem(m_strMusic, null, true);

            panel.VideoLayout.Controls.Clear();
            panel.VideoLayout.AddItem("clip.avi", null, 10);
            panel.RecalculateLayout();

            Assert.AreEqual(1, panel.AudioLayout.Controls.Count);
            Assert.AreEqual(10, ((ContentAudioFile)panel.AudioLayout.Controls[0].Tag).Duration);
        }

        [Test, Timeout(30000)]
        public void NarrationIsRecordedToWavAndLinked()
        {
            string strWav = Path.Combine(m_strFolder, "narration.wav");
            AudioNarration.StartNarration();
            Thread.Sleep(1200);
            AudioNarration.StopNarration(strWav);
            try
            {
                Dictionary<string, string> probe = TestTools.Probe(strWav);
                Assert.GreaterOrEqual(double.Parse(probe["duration"], CultureInfo.InvariantCulture), 1.0);
                Assert.IsTrue(Globals.ContentRegistry.GetTypedMediaFromCategory(MediaType.Audio, Globals.AppSettings.AudioRecordingCategory)
                    .Exists(mf => mf.Path == strWav));
            }
            finally
            {
                // The link would outlive the temporary file and make the library ask to convert it.
                Globals.ContentRegistry.Remove(strWav);
            }
        }

        private static ManageAudioPanel VideoOfSeconds(int seconds)
        {
            ManageAudioPanel panel = new ManageAudioPanel();
            panel.VideoLayout.AddItem("clip.avi", null, seconds);
            panel.RecalculateLayout();
            return panel;
        }

        private static bool SamePixels(Bitmap a, Bitmap b)
        {
            for (int x = 0; x < a.Width; x++)
            {
                for (int y = 0; y < a.Height; y++)
                {
                    if (a.GetPixel(x, y) != b.GetPixel(x, y))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
