// Stand-ins for the library's renderer: the video window and the VU meter filter take and keep
// what they are given and draw nothing. Play, Pause and Stop of the video player drive the player
// like the sound calls.
using System;

namespace AudioDjStudioApi
{
    public class DisplayVideoPlayer
    {
        private AudioDjStudioApiObj m_owner;
        internal IntPtr m_hWndVideo;
        internal int m_nLeft, m_nTop, m_nWidth, m_nHeight;

        internal DisplayVideoPlayer(AudioDjStudioApiObj owner)
        {
            m_owner = owner;
        }

        public enumErrorCodes VideoWindowAdd(short nPlayer, short nIndex, IntPtr hWnd, int nLeft, int nTop, int nWidth, int nHeight)
        {
            m_hWndVideo = hWnd;
            m_nLeft = nLeft;
            m_nTop = nTop;
            m_nWidth = nWidth;
            m_nHeight = nHeight;
            return enumErrorCodes.ERROR_CODE_OK;
        }

        public enumErrorCodes Play(short nPlayer)
        {
            return m_owner.PlaySound(nPlayer);
        }

        public enumErrorCodes Pause(short nPlayer)
        {
            return m_owner.PauseSound(nPlayer);
        }

        public enumErrorCodes Stop(short nPlayer)
        {
            return m_owner.StopSound(nPlayer);
        }
    }

    public class DisplayVUMeter
    {
        internal short m_nPlayer;
        internal IntPtr m_hWnd;

        public enumErrorCodes Create(short nPlayer, IntPtr hWnd)
        {
            m_nPlayer = nPlayer;
            m_hWnd = hWnd;
            return enumErrorCodes.ERROR_CODE_OK;
        }
    }
}
