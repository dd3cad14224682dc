// Stand-in for the outside library's main object, which can't be had here. Its YouTube reads a
// local catalogue (Youtube.cs, Catalog.cs), its downloader copies from that catalogue
// (Downloader.cs), its players stand in for the sound device (Player.cs) and the video window and
// the VU meter filter stand in for the renderer (Display.cs). Events come from worker threads; the
// forms Invoke them onto their own.
using System;
using System.Threading;

namespace AudioDjStudioApi
{
    public class AudioDjStudioApiObj : IDisposable
    {
        public readonly Youtube Youtube;
        public readonly Downloader Downloader;
        public readonly DisplayVideoPlayer DisplayVideoPlayer;
        public readonly DisplayVUMeter DisplayVUMeter;
        public readonly GraphicBarsManager GraphicBarsManager;

        private Player[] m_players = new Player[0];
        private CallbackForYoutubeEvents m_callbackYoutube;
        private CallbackForPlayersEvents m_callbackPlayers;
        private CallbackForDownloaderEvents m_callbackDownloader;
        /// <summary>
        /// Set by Dispose: work still going on ends and raises no more events
        /// </summary>
        internal volatile bool m_bDisposed;

        public AudioDjStudioApiObj()
        {
            Youtube = new Youtube(this);
            Downloader = new Downloader(this);
            DisplayVideoPlayer = new DisplayVideoPlayer(this);
            DisplayVUMeter = new DisplayVUMeter();
            GraphicBarsManager = new GraphicBarsManager();
        }

        /// <summary>
        /// Creates nPlayers players; the other settings are the sound device's
        /// </summary>
        public enumErrorCodes InitSoundSystem(short nPlayers, int nOutput0, int nOutput1, int nOutput2, int nFlags)
        {
            m_players = new Player[nPlayers];
            for (short i = 0; i < nPlayers; i++)
                m_players[i] = new Player(this, i);
            return enumErrorCodes.ERROR_CODE_OK;
        }

        internal Player PlayerGet(short nPlayer)
        {
            return nPlayer >= 0 && nPlayer < m_players.Length ? m_players[nPlayer] : null;
        }

        public void CallbackForYoutubeEventsSet(CallbackForYoutubeEvents callback)
        {
            m_callbackYoutube = callback;
        }

        public void CallbackForPlayersEventsSet(CallbackForPlayersEvents callback)
        {
            m_callbackPlayers = callback;
        }

        public void CallbackForDownloaderEventsSet(CallbackForDownloaderEvents callback)
        {
            m_callbackDownloader = callback;
        }

        public enumErrorCodes PlaySound(short nPlayer)
        {
            Player player = PlayerGet(nPlayer);
            return player == null ? enumErrorCodes.ERROR_CODE_INVALID_INDEX : player.Play();
        }

        public enumErrorCodes PauseSound(short nPlayer)
        {
            Player player = PlayerGet(nPlayer);
            return player == null ? enumErrorCodes.ERROR_CODE_INVALID_INDEX : player.Pause();
        }

        public enumErrorCodes StopSound(short nPlayer)
        {
            Player player = PlayerGet(nPlayer);
            return player == null ? enumErrorCodes.ERROR_CODE_INVALID_INDEX : player.Stop();
        }

        public enumErrorCodes CloseSound(short nPlayer)
        {
            Player player = PlayerGet(nPlayer);
            if (player == null)
                return enumErrorCodes.ERROR_CODE_INVALID_INDEX;
            player.Close();
            return enumErrorCodes.ERROR_CODE_OK;
        }

        public enumPlayerStatus GetPlayerStatus(short nPlayer)
        {
            Player player = PlayerGet(nPlayer);
            return player == null ? enumPlayerStatus.PLAYER_STATUS_UNINITIALIZED : player.Status;
        }

        public void Dispose()
        {
            m_bDisposed = true;
            foreach (Player player in m_players)
                player.Close();
        }

        /// <summary>
        /// Runs work on a worker thread, started once the calling thread is back in its message
        /// loop: under Mono a window that is still loading tells other threads it needs no Invoke
        /// </summary>
        internal void Run(ThreadStart work)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            ThreadStart start = () => new Thread(work) { IsBackground = true }.Start();
            if (context == null)
                start();
            else
                context.Post(state => start(), null);
        }

        internal void RaiseYoutube(enumYoutubeEvents nEvent, enumErrorCodes nResult, int nData1)
        {
            CallbackForYoutubeEvents callback = m_callbackYoutube;
            Raise(callback, () => callback(nEvent, nResult, nData1, 0, IntPtr.Zero, 0));
        }

        internal void RaisePlayer(enumPlayerEvents nEvent, short nPlayer, int nData1, int nData2)
        {
            CallbackForPlayersEvents callback = m_callbackPlayers;
            Raise(callback, () => callback(nEvent, nPlayer, nData1, nData2, 0, IntPtr.Zero, 0));
        }

        internal void RaiseDownloader(enumDownloaderEvents nEvent, int nSessionId, int nParam1)
        {
            CallbackForDownloaderEvents callback = m_callbackDownloader;
            Raise(callback, () => callback(nEvent, nSessionId, nParam1, 0, 0));
        }

        private void Raise(Delegate callback, Action raise)
        {
            if (m_bDisposed || callback == null)
                return;
            try
            {
                raise();
            }
            catch (InvalidOperationException)
            {
                // The window that set the callback has been closed meanwhile: the event is dropped
            }
        }
    }
}
