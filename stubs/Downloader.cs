// Stand-in for the library's downloader, in place of the network: a session copies a stream's media
// file from the catalogue into a file in the temp folder, in chunks at a pace that lets progress and
// Abort be seen, then loads that file into the player.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace AudioDjStudioApi
{
    public class Downloader
    {
        /// <summary>
        /// A session copies the file in this many chunks, one every DOWNLOAD_CHUNK_MS
        /// </summary>
        private const int DOWNLOAD_CHUNKS = 20;
        private const int DOWNLOAD_CHUNK_MS = 100;

        private class Session
        {
            public string m_strPathname;
            public volatile bool m_bStop;
        }

        private AudioDjStudioApiObj m_owner;
        private Dictionary<int, Session> m_sessions = new Dictionary<int, Session>();
        private int m_nSessionLast = 0;

        internal Downloader(AudioDjStudioApiObj owner)
        {
            m_owner = owner;
        }

        internal enumErrorCodes SessionStart(string strSource, short nPlayer, ref int nSessionId)
        {
            Player player = m_owner.PlayerGet(nPlayer);
            if (player == null)
                return enumErrorCodes.ERROR_CODE_INVALID_INDEX;

            Session session = new Session { m_strPathname = Path.GetTempFileName() };
            int nId;
            lock (m_sessions)
            {
                nId = ++m_nSessionLast;
                m_sessions[nId] = session;
            }
            nSessionId = nId;
            m_owner.Run(() => SessionRun(nId, session, strSource, player));
            return enumErrorCodes.ERROR_CODE_OK;
        }

        internal enumErrorCodes SessionStop(int nSessionId)
        {
            Session session;
            lock (m_sessions)
            {
                if (!m_sessions.TryGetValue(nSessionId, out session))
                    return enumErrorCodes.ERROR_CODE_INVALID_INDEX;
            }
            session.m_bStop = true;
            return enumErrorCodes.ERROR_CODE_OK;
        }

        public string SessionPathnameGet(int nSessionId)
        {
            lock (m_sessions)
            {
                Session session;
                return m_sessions.TryGetValue(nSessionId, out session) ? session.m_strPathname : "";
            }
        }

        private void SessionRun(int nId, Session session, string strSource, Player player)
        {
            m_owner.RaiseDownloader(enumDownloaderEvents.DOWNLOAD_SESSION_STARTED, nId, 0);
            bool bStopped = false;
            try
            {
                using (FileStream source = File.OpenRead(strSource))
                using (FileStream target = File.Create(session.m_strPathname))
                {
                    byte[] buffer = new byte[source.Length / DOWNLOAD_CHUNKS + 1];
                    int nRead;
                    m_owner.RaiseDownloader(enumDownloaderEvents.DOWNLOAD_SESSION_PROGRESS, nId, 0);
                    while ((nRead = source.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        Thread.Sleep(DOWNLOAD_CHUNK_MS);
                        if (session.m_bStop || m_owner.m_bDisposed)
                        {
                            bStopped = true;
                            break;
                        }
                        target.Write(buffer, 0, nRead);
                        m_owner.RaiseDownloader(enumDownloaderEvents.DOWNLOAD_SESSION_PROGRESS, nId, (int)(target.Length * 100 / source.Length));
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                File.Delete(session.m_strPathname);
                m_owner.RaiseDownloader(enumDownloaderEvents.DOWNLOAD_SESSION_ERROR, nId, (int)enumErrorCodes.ERROR_CODE_CANNOT_OPEN_FILE);
                return;
            }

            if (bStopped)
            {
                File.Delete(session.m_strPathname);
                m_owner.RaiseDownloader(enumDownloaderEvents.DOWNLOAD_SESSION_SUSPENDED_BY_USER, nId, 0);
            }
            else if (player.Load(session.m_strPathname))
                m_owner.RaiseDownloader(enumDownloaderEvents.DOWNLOAD_SESSION_COMPLETED, nId, 0);
            else
                m_owner.RaiseDownloader(enumDownloaderEvents.DOWNLOAD_COMPLETED_BUT_FILE_CORRUPTED, nId, 0);
        }
    }
}
