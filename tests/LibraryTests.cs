// Own classes of the library (issue 3): a media file's type from its path, the content-registry
// links kept across a reload, and the mp3 conversion of added sound files.
using System.Collections.Generic;
using System.IO;
using System.Threading;
using DravaDex.Objects.ProjectContentStorage;
using NUnit.Framework;
using Smideo;
using Smideo.Helpers;

namespace SmideoTests
{
    /// <summary>
    /// One temporary folder serves the whole fixture and is deleted with its contents at the end.
    /// Tests that need library folders instead write under the real user library paths and delete
    /// their own category folder in finally, even when an assertion fails.
    /// </summary>
    [TestFixture]
    public class LibraryTests
    {
        private string m_strFolder;

        [OneTimeSetUp]
        public void MakeFolder()
        {
            m_strFolder = TestTools.NewFolder();
        }

        [OneTimeTearDown]
        public void RemoveFolder()
        {
            Directory.Delete(m_strFolder, true);
        }

        /// <summary>
        /// Writes a zero-byte file into the fixture folder and returns its full path. A second call
        /// with the same name overwrites the file.
        /// </summary>
        private string EmptyFile(string name)
        {
            string strFile = Path.Combine(m_strFolder, name);
            File.WriteAllText(strFile, "");
            return strFile;
        }

        [Test]
        public void MediaTypeComesFromExtensionAndCategoryIsKept()
        {
            // The cases check that extension case does not matter (.AVI), that the long .jpeg form
            // counts as a picture, and that both an unknown extension and no extension give
            // NotSupported.
            Dictionary<string, MediaType> expected = new Dictionary<string, MediaType>
            {
                { "clip.AVI", MediaType.Video },
                { "photo.jpeg", MediaType.Picture },
                { "song.mp3", MediaType.Audio },
                { "notes.txt", MediaType.NotSupported },
                { "noextension", MediaType.NotSupported }
            };
            foreach (KeyValuePair<string, MediaType> pair in expected)
            {
                MediaFileInfo mf = new MediaFileInfo(EmptyFile(pair.Key), "Holiday");
                // The file name is passed as the assertion message, so a failure names the case
                // that broke.
                Assert.AreEqual(pair.Value, mf.MediaType, pair.Key);
                Assert.AreEqual("Holiday", mf.Category, pair.Key);
            }
        }

        /// <summary>
        /// Files inside a library folder must not be added to the content registry as outside
        /// links (FormProject.PlaybackAndLibrary.cs: PlaceNewMediaFileIntoTree); the program builds these paths
        /// with backslashes.
        /// </summary>
        [Test]
        public void FileInLibraryFolderIsKnownAsSuch()
        {
            // The path is built with backslashes the way the program builds it, so the check
            // matches the form the program compares.
            string strCategory = Globals.AppSettings.UserAudioLibraryPath + @"\Library test";
            Directory.CreateDirectory(strCategory);
            string strInLibrary = strCategory + @"\song.mp3";
            File.WriteAllText(strInLibrary, "");
            try
            {
                Assert.IsTrue(new MediaFileInfo(strInLibrary).IsInContentLibraryFolder);
                Assert.IsFalse(new MediaFileInfo(EmptyFile("outside.mp3")).IsInContentLibraryFolder);
            }
            finally
            {
                Directory.Delete(strCategory, true);
            }
        }

        [Test]
        public void RegistryLinkIsKeptAcrossReload()
        {
            string strSong = EmptyFile("linked.mp3");
            // This registry instance is discarded without any save call. A fresh instance can find
            // the link only if adding it already persisted it.
            new ContentRegistry().AddExternalMediaFileLocation(new MediaFileInfo(strSong, "My music"));

            ContentRegistry reloaded = new ContentRegistry();
            Assert.IsTrue(reloaded.Contains(strSong));
            CollectionAssert.Contains(reloaded.GetAudioCategories(), "My music");
            // The linked file is expected as the first entry of the "My music" audio category.
            Assert.AreEqual(strSong, reloaded.GetTypedMediaFromCategory(MediaType.Audio, "My music")[0].Path);

            // Remove returns true for a link it removed, and the removal must persist too, since a
            // new registry no longer finds the file.
            Assert.IsTrue(reloaded.Remove(strSong));
            Assert.IsFalse(new ContentRegistry().Contains(strSong));
        }

        /// <summary>
        /// A linked file deleted outside the program must not stop the next start (AppSettings
        /// creates the registry in LoadAdditionalInfo).
        /// </summary>
        [Test]
        public void RegistryDropsLinkToDeletedFile()
        {
            string strSong = EmptyFile("deleted.mp3");
            new ContentRegistry().AddExternalMediaFileLocation(new MediaFileInfo(strSong, "Gone"));
            // The file is deleted after its link was stored. A registry created afterwards must
            // not report the link.
            File.Delete(strSong);

            Assert.IsFalse(new ContentRegistry().Contains(strSong));
        }

        /// <summary>
        /// Into the audio library as FormProject.ConvertAudioToMp3 does it:
        /// library\category\name.converted (the library folder's name holds a space).
        /// </summary>
        [Test]
        public void Mp3ConverterMakesPlayableMp3()
        {
            // Makes a 3 s sine tone as a WAV file with the lavfi sine source.
            string strSound = TestTools.MakeMedia(Path.Combine(m_strFolder, "sound.wav"), "-f lavfi -i sine=d=3");
            string strCategory = Globals.AppSettings.UserAudioLibraryPath + @"\Converter test";
            Directory.CreateDirectory(strCategory);
            try
            {
                // The checks below read OutFileName rather than the path given here, so the
                // converter decides the final name.
                Mp3Converter converter = new Mp3Converter(strSound, strCategory + @"\sound.converted", Mp3Converter.Mp3Quality.Low);
                ManualResetEvent completed = new ManualResetEvent(false);
                // The handler is attached before ConvertAsync starts, so a conversion that
                // finishes quickly still sets the event. The wait gives up after 30 s.
                converter.Completed += delegate { completed.Set(); };
                converter.ConvertAsync();

                Assert.IsTrue(completed.WaitOne(30000), "the conversion did not end");
                Dictionary<string, string> probe = TestTools.Probe(converter.OutFileName);
                Assert.AreEqual("mp3", probe["codec_name"]);
                Assert.AreEqual("2", probe["channels"]);
                Assert.AreEqual("44100", probe["sample_rate"]);
                // The tolerance is 0.2 s: a probed duration of 3.15 passes and 3.25 fails.
                Assert.AreEqual(3.0, double.Parse(probe["duration"], System.Globalization.CultureInfo.InvariantCulture), 0.2);
            }
            finally
            {
                Directory.Delete(strCategory, true);
            }
        }
    }
}
