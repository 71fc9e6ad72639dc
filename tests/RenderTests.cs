// Render (issue 10): a saved project goes through the progress window, which runs vg.exe, to the
// target file; a failing generator ends the window with its error.
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using Smideo.Content;
using Smideo.Forms;
using Smideo.Helpers;
using Smideo.Project;

namespace SmideoTests
{
    [TestFixture]
    public class RenderTests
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
        /// Project and target where a new wizard project puts them (FormProject.cs: a folder
        /// "Project ..." under ProjectsPath, the video under VideoPath), so the paths hold spaces.
        /// </summary>
        [Test]
        public void SavedProjectRendersToTarget()
        {
            string strPicture = TestTools.MakeMedia(Path.Combine(m_strFolder, "picture.jpg"), "-f lavfi -i testsrc=s=320x240 -frames:v 1");
            string strVideo = TestTools.MakeMedia(Path.Combine(m_strFolder, "clip.avi"), "-f lavfi -i testsrc=d=6:s=320x240");
            SmideoProject project = new SmideoProject();
            project.TargetFile = Path.Combine(Globals.AppSettings.VideoPath, "Project render test.avi");
            project.VideoSequence.ContentList.Add(new ContentPictureFile(strPicture));
            ContentText text = new ContentText();
            text.Title = "Hello";
            project.VideoSequence.ContentList.Add(text);
            project.VideoSequence.ContentList.Add(new ContentVideoFile(strVideo, 10).Chunks[0]);
            string strProjectFolder = Path.Combine(Globals.AppSettings.ProjectsPath, "Project render test");
            Directory.CreateDirectory(strProjectFolder);
            try
            {
                project.Save(Path.Combine(strProjectFolder, "Project.smideo"));

                Assert.AreEqual(DialogResult.OK, Render(Path.Combine(strProjectFolder, "Project.smideo")).ShowDialog());
                Assert.IsTrue(File.Exists(project.TargetFile));
            }
            finally
            {
                Directory.Delete(strProjectFolder, true);
                File.Delete(project.TargetFile);
            }
        }

        /// <summary>
        /// vg.exe reports "[Error]..." and ends with code 1 (here: no target file). The window must
        /// end with Cancel and keep the error for FormProject's "VideoGenerationFailed" message,
        /// and the error must not escape the output reader: on its own thread that ends the whole
        /// program. (The test runner keeps such exceptions from ending its process, so the reader
        /// is run on the test's thread here.)
        /// </summary>
        [Test]
        public void FailedRenderEndsWithGeneratorError()
        {
            string strProjectFile = Path.Combine(m_strFolder, "no target.smideo");
            new SmideoProject().Save(strProjectFile);
            using (FormVideoCreationProgress form = Render(strProjectFile))
            {
                Assert.AreEqual(DialogResult.Cancel, form.ShowDialog());
                StringAssert.Contains("no target file", form.m_strLastError);
            }

            using (FormVideoCreationProgress form = Render(strProjectFile))
            {
                ((Process)TestTools.Field(form, "m_GeneratorProcess")).Start();
                Assert.DoesNotThrow(() => FormVideoCreationProgress.StreamReaderThread(form));
            }
        }

        /// <summary>
        /// The window starts vg.exe from Application.StartupPath; in the test run that is the test
        /// runner's folder, so it is pointed at the program's folder instead.
        /// </summary>
        private static FormVideoCreationProgress Render(string projectFile)
        {
            FormVideoCreationProgress form = new FormVideoCreationProgress(projectFile);
            Process generator = (Process)TestTools.Field(form, "m_GeneratorProcess");
            generator.StartInfo.FileName = Path.Combine(AppPaths.GetAppDirectory(), "vg.exe");
            return form;
        }
    }
}
