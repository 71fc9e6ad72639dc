// Stand-in for the WMPLib types of the Windows Media Player ActiveX that the program uses
// (see AxWMPLib.AxWindowsMediaPlayer).
namespace WMPLib
{
    /// <summary>
    /// Play states, with the numbers the real player uses.
    /// </summary>
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3,
        wmppsReady = 10
    }

    public interface IWMPControls
    {
        void play();
        void pause();
        void stop();

        /// <summary>
        /// Position in seconds.
        /// </summary>
        double currentPosition { get; set; }
    }

    public interface IWMPSettings
    {
        bool mute { get; set; }
        int volume { get; set; }
    }
}
