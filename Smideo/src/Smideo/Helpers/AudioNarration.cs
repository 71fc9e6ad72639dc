/*
 * Records narration through MCI commands on one device alias, recsound. StartNarration opens it,
 * sets the format and starts recording. StopNarration saves it to a file, closes it and registers
 * the file under the recording category, or shows an error. CancelNarration closes it without
 * saving.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Smideo.Helpers
{
	class AudioNarration
	{
		private AudioNarration()
		{
		}
		
		[DllImport("winmm.dll", EntryPoint="mciSendStringA", CharSet=CharSet.Ansi, SetLastError=true, ExactSpelling=true)]
		private static extern int mciSendString(String lpstrCommand, String lpstrReturnString, int uReturnLength, int hwndCallback);

		public static void StartNarration()
		{
			mciSendString(@"open new Type waveaudio alias recsound", "", 0, 0);
			// Format values agree with each other: 2 channels × 16 bits = 4-byte alignment, and
			// 44100 samples × 4 bytes = 176400 bytes per second.
			mciSendString(@"set recsound channels 2 samplespersec 44100 bytespersec 176400 bitspersample 16 alignment 4", "", 0, 0);
			mciSendString(@"record recsound", "", 0, 0);
		}

		public static void StopNarration(string strFileName)
		{
			mciSendString(@"save recsound """ + strFileName + @"""", "", 0, 0);
			mciSendString(@"close recsound ", "", 0, 0);

			try
			{
				// this could fail if the sound was too short, by calling an exception
				Globals.ContentRegistry.AddExternalMediaFileLocation(new MediaFileInfo(strFileName, Globals.AppSettings.AudioRecordingCategory));
			}
			catch (Exception)
			{
				MessageBox.Show(Globals.Language.GetEntry("mediafilebrokenortooshort") +
					" :" + strFileName, Globals.Language.GetEntry("error"));
			}

		}

		public static void CancelNarration()
		{
			mciSendString(@"close recsound ", "", 0, 0);
		}
	}
}
