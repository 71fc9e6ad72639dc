namespace Smideo
{
    /// <summary>
    /// The Windows versions and bitness that WindowsVersionInfo tells apart.
    /// </summary>
    public enum WindowsVersion
    {
        unknownVersion,
        Win98,
        WinME,
        WinNT,
        Win2000,
        WinXP,
        WinServer2003,
        WinVista,
        Win7
    }

    /// <summary>
    /// The names are shown in WindowsVersionInfo.VersionString.
    /// </summary>
    enum WindowsVersionBitness
    {
        x32bit,
        x64bit
    }
}
