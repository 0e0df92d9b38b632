/*
 * Plays the click sound from one shared SoundPlayer, built on first use, and drops any call that
 * comes within half a second of the last played click; every exception is swallowed.
 */
namespace Aldevia.LabelPrint.Library
{
    public class Audio
    {
        static System.DateTime _lastPlay = System.DateTime.Now;
        static System.Media.SoundPlayer _sndPlayer = null;

        public static void PlayClick()
        {
            try
            {
                if (_sndPlayer == null)
                {
                    _sndPlayer = new System.Media.SoundPlayer(Resources.ClickEvent);
                }
                lock (_sndPlayer)
                {
                    // Throttle: if the last click played at 10.0 s, a call at 10.3 s is skipped
                    // and a call at 10.6 s plays and resets the time.
                    if (_lastPlay.AddSeconds(0.5) < System.DateTime.Now)
                    {
                        // Stopping first restarts the sound from the beginning.
                        _sndPlayer.Stop();
                        _sndPlayer.Play();
                        _lastPlay = System.DateTime.Now;
                    }
                }
            }
            catch { }
        }
    }
}
