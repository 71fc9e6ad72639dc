// Stand-in for CreativeCommonsFinder.exe, the Creative-Commons picture finder that FormProject
// starts as: CreativeCommonsFinder.exe path="<folder>" sub=true change=false appname=Smideo lang=<culture>.
// Instead of searching and downloading, it draws three pictures on the spot and writes them as
// JPEG files into the path= folder, one per second so the caller's FileSystemWatcher sees each,
// then exits. It shows no window; the other arguments are ignored.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;

namespace CreativeCommonsFinder
{
    static class Program
    {
        static int Main(string[] args)
        {
            string strFolder = null;
            foreach (string arg in args)
            {
                if (arg.StartsWith("path=", StringComparison.OrdinalIgnoreCase))
                {
                    strFolder = arg.Substring("path=".Length).Trim('"');
                }
            }
            if (string.IsNullOrEmpty(strFolder) || !Directory.Exists(strFolder))
            {
                return 1;
            }

            Color[] colours = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen };
            for (int i = 0; i < colours.Length; i++)
            {
                Thread.Sleep(1000);
                // The first free name, so files from earlier runs are kept.
                int nNumber = 1;
                string strFile;
                while (File.Exists(strFile = Path.Combine(strFolder, "cc_picture_" + nNumber + ".jpg")))
                {
                    nNumber++;
                }
                File.WriteAllBytes(strFile, DrawPicture(colours[i], "Creative Commons picture " + nNumber));
            }
            return 0;
        }

        private static byte[] DrawPicture(Color colour, string strText)
        {
            using (Bitmap bitmap = new Bitmap(640, 480))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 28, FontStyle.Bold))
            using (MemoryStream stream = new MemoryStream())
            {
                g.Clear(colour);
                g.FillEllipse(Brushes.White, 220, 140, 200, 200);
                g.DrawString(strText, font, Brushes.White, 20, 400);
                // Written in one go, so the watcher never sees a half-written picture.
                bitmap.Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }
    }
}
