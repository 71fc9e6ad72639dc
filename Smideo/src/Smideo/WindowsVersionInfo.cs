using System;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Smideo
{
	/// <summary>
	/// This file can be used to identify the currently running os 
	/// Version check done 
	/// http://msdn.microsoft.com/en-us/library/ms724833.aspx 15.04.2009
	/// </summary>
    public static class WindowsVersionInfo
    {
		#region Private Constructors

		/// <summary>
		/// Returns 0 when no WOW64 system directory exists, which is the case on 32-bit Windows. On
		/// 64-bit Windows it returns a nonzero length.
		/// </summary>
		[DllImport("kernel32.dll")]
		private static extern uint GetSystemWow64Directory(StringBuilder lpBuffer, uint uSize);

		#endregion Private Constructors 

		#region Public Fields

		/// <summary>
		/// Stores the currently detected Windows Version in human readable form
		/// </summary>
		public static string VersionString;

		/// <summary>
		/// Stores the currently detected Windows Version 
		/// </summary>
		public static WindowsVersion Version;

		#endregion Public Fields

		#region Other methods

		/// <summary>
		/// Constructor
		/// determines the currently running OS
		/// </summary>
		static WindowsVersionInfo()
		{
			// Any platform/major/minor combination not matched below, such as NT 6.2, keeps
			// unknownVersion and an empty name.
			VersionString = "";
			Version = WindowsVersion.unknownVersion;

			OperatingSystem os = Environment.OSVersion;

			if (os.Platform == PlatformID.Win32Windows)
			{
				// Windows 9x 
				if (os.Version.Minor == 10) 
				{
					VersionString = "Windows 98";
					Version = WindowsVersion.Win98;
				}
				if (os.Version.Minor == 90) 
				{
					VersionString = "Windows Me";
					Version = WindowsVersion.WinME;
				}
			}
			else if (os.Platform == PlatformID.Win32NT)
			{
				// NT-Stuff, hurray...

				if (os.Version.Major == 4)
				{
					VersionString = "Windows NT 4.0";
					Version = WindowsVersion.WinNT;
				}
				else
				{
					if (os.Version.Major == 5)
					{
						if (os.Version.Minor == 0)
						{
							VersionString = "Windows 2000";
							Version = WindowsVersion.Win2000;
						}
						else if (os.Version.Minor == 1) 
						{
							VersionString = "Windows XP";
							Version = WindowsVersion.WinXP;
						}
						else if (os.Version.Minor == 2)
						{
							VersionString = "Windows Server 2003";
							Version = WindowsVersion.WinServer2003;
						}
					}
					if (os.Version.Major == 6)
					{
						if (os.Version.Minor == 0)
						{
							VersionString = "Windows Vista";
							Version = WindowsVersion.WinVista;
						}
						else if (os.Version.Minor == 1)
						{
							VersionString = "Windows 7";
							Version = WindowsVersion.Win7;
						}
					}
				}
			}
			
			if (VersionString == "") VersionString = "Unknown Windows-Version";
			// Bitness and revision are appended to every result, for example "Windows 7, x64bit,
			// Revision 0".
			VersionString += ", " + Bitness();
            VersionString += ", Revision " + os.Version.Revision;

            if (!string.IsNullOrEmpty(os.ServicePack))
            {
                VersionString += ", Service Pack: " + os.ServicePack;
            }
		}

        /// <summary>
        /// The buffer holds 260 chars. If the path were longer, the call would return the required
        /// size, which is still nonzero, so the result stays correct.
        /// </summary>
        internal static WindowsVersionBitness Bitness()
		{
			StringBuilder ptrStr = new StringBuilder(260);
			uint size = GetSystemWow64Directory(ptrStr, 260);
			if (size > 0)
			{
                return WindowsVersionBitness.x64bit;
			}
            return WindowsVersionBitness.x32bit;
		}

		/// <summary>
		/// Tells whether the running Windows is the 64-bit version
		/// </summary>
		/// <returns>true if x64, false otherwise</returns>
		public static bool is64bit()
		{
			// Same test as Bitness, returned as a bool.
			StringBuilder ptrStr = new StringBuilder(260);
			uint size = GetSystemWow64Directory(ptrStr, 260);
			if (size > 0)
			{
				return true;
			}
			return false;
		}
		#endregion
	}
}
