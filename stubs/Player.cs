// Stand-in for a player of the library on the sound device: it knows PCM WAV files and no sound
// comes out. While playing, the position moves through the samples at their own rate and the VU
// meter events carry the peaks of the samples just passed.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace AudioDjStudioApi
{
    internal class Player
    {
        /// <summary>
        /// Time between two VU meter events while playing
        /// </summary>
        private const int VU_METER_MS = 50;

        private AudioDjStudioApiObj m_owner;
        private short m_nPlayer;
        private object m_lock = new object();
        private enumPlayerStatus m_nStatus = enumPlayerStatus.PLAYER_STATUS_UNINITIALIZED;
        /// <summary>
        /// Samples of all channels, interleaved, on the 16 bits scale
        /// </summary>
        private short[] m_samples;
        private int m_nChannels;
        private int m_nSampleRate;
        /// <summary>
        /// Position in frames (one sample of each channel)
        /// </summary>
        private long m_nPosition;
        /// <summary>
        /// Changes whenever playback starts or ends, so a playback thread left from before ends too
        /// </summary>
        private int m_nPlayback;

        public Player(AudioDjStudioApiObj owner, short nPlayer)
        {
            m_owner = owner;
            m_nPlayer = nPlayer;
        }

        public enumPlayerStatus Status
        {
            get { lock (m_lock) return m_nStatus; }
        }

        /// <summary>
        /// Loads a PCM WAV file; false when the file is not one
        /// </summary>
        public bool Load(string strPathname)
        {
            short[] samples;
            int nChannels, nSampleRate;
            if (!WaveRead(File.ReadAllBytes(strPathname), out samples, out nChannels, out nSampleRate))
                return false;
            lock (m_lock)
            {
                m_samples = samples;
                m_nChannels = nChannels;
                m_nSampleRate = nSampleRate;
                m_nPosition = 0;
                m_nPlayback++;
                m_nStatus = enumPlayerStatus.PLAYER_STATUS_STOPPED;
            }
            m_owner.RaisePlayer(enumPlayerEvents.PLAYER_EVENT_CONNECTING_END, m_nPlayer, 0, 0);
            return true;
        }

        public enumErrorCodes Play()
        {
            int nPlayback;
            lock (m_lock)
            {
                if (m_nStatus == enumPlayerStatus.PLAYER_STATUS_UNINITIALIZED)
                    return enumErrorCodes.ERROR_CODE_SOUND_NOT_LOADED;
                if (m_nStatus == enumPlayerStatus.PLAYER_STATUS_PLAYING)
                    return enumErrorCodes.ERROR_CODE_OK;
                m_nStatus = enumPlayerStatus.PLAYER_STATUS_PLAYING;
                nPlayback = ++m_nPlayback;
            }
            m_owner.Run(() => Playback(nPlayback));
            return enumErrorCodes.ERROR_CODE_OK;
        }

        public enumErrorCodes Pause()
        {
            return StatusSet(enumPlayerStatus.PLAYER_STATUS_PAUSED);
        }

        public enumErrorCodes Stop()
        {
            return StatusSet(enumPlayerStatus.PLAYER_STATUS_STOPPED);
        }

        /// <summary>
        /// Pauses or stops a loaded player; a stop also goes back to the start
        /// </summary>
        private enumErrorCodes StatusSet(enumPlayerStatus nStatus)
        {
            lock (m_lock)
            {
                if (m_nStatus == enumPlayerStatus.PLAYER_STATUS_UNINITIALIZED)
                    return enumErrorCodes.ERROR_CODE_SOUND_NOT_LOADED;
                if (nStatus == enumPlayerStatus.PLAYER_STATUS_STOPPED)
                    m_nPosition = 0;
                else if (m_nStatus != enumPlayerStatus.PLAYER_STATUS_PLAYING)
                    return enumErrorCodes.ERROR_CODE_OK;
                m_nStatus = nStatus;
                m_nPlayback++;
            }
            return enumErrorCodes.ERROR_CODE_OK;
        }

        public void Close()
        {
            lock (m_lock)
            {
                m_samples = null;
                m_nPlayback++;
                m_nStatus = enumPlayerStatus.PLAYER_STATUS_UNINITIALIZED;
            }
        }

        private void Playback(int nPlayback)
        {
            Stopwatch watch = Stopwatch.StartNew();
            long nStart;
            lock (m_lock)
                nStart = m_nPosition;

            while (true)
            {
                Thread.Sleep(VU_METER_MS);
                int nLeft = 0, nRight = 0;
                bool bEnd;
                lock (m_lock)
                {
                    if (nPlayback != m_nPlayback)
                        return;
                    long nFrames = m_samples.Length / m_nChannels;
                    long nEnd = Math.Min(nFrames, nStart + (long)(watch.Elapsed.TotalSeconds * m_nSampleRate));
                    for (long i = m_nPosition * m_nChannels; i < nEnd * m_nChannels; i++)
                    {
                        int nPeak = Math.Min(Math.Abs((int)m_samples[i]), short.MaxValue);
                        if (i % m_nChannels == 1)
                            nRight = Math.Max(nRight, nPeak);
                        else if (i % m_nChannels == 0)
                            nLeft = Math.Max(nLeft, nPeak);
                    }
                    if (m_nChannels == 1)
                        nRight = nLeft;
                    m_nPosition = nEnd;
                    bEnd = nEnd == nFrames;
                    if (bEnd)
                    {
                        m_nPosition = 0;
                        m_nPlayback++;
                        m_nStatus = enumPlayerStatus.PLAYER_STATUS_STOPPED;
                    }
                }
                m_owner.RaisePlayer(enumPlayerEvents.PLAYER_EVENT_VU_METER, m_nPlayer, nLeft, nRight);
                if (bEnd)
                {
                    m_owner.RaisePlayer(enumPlayerEvents.PLAYER_EVENT_EOF, m_nPlayer, 0, 0);
                    return;
                }
            }
        }

        /// <summary>
        /// Reads the samples of a PCM WAV file of 8 or 16 bits; false when the data is not one
        /// </summary>
        private static bool WaveRead(byte[] data, out short[] samples, out int nChannels, out int nSampleRate)
        {
            samples = null;
            nChannels = 0;
            nSampleRate = 0;
            int nBits = 0;
            if (data.Length < 12 || Encoding.ASCII.GetString(data, 0, 4) != "RIFF" || Encoding.ASCII.GetString(data, 8, 4) != "WAVE")
                return false;

            long nPos = 12;
            while (nPos + 8 <= data.Length)
            {
                string strChunk = Encoding.ASCII.GetString(data, (int)nPos, 4);
                long nSize = BitConverter.ToUInt32(data, (int)nPos + 4);
                int nData = (int)nPos + 8;
                if (strChunk == "fmt " && nSize >= 16 && nData + 16 <= data.Length)
                {
                    // Format 1 is PCM
                    if (BitConverter.ToInt16(data, nData) != 1)
                        return false;
                    nChannels = BitConverter.ToInt16(data, nData + 2);
                    nSampleRate = BitConverter.ToInt32(data, nData + 4);
                    nBits = BitConverter.ToInt16(data, nData + 14);
                }
                else if (strChunk == "data")
                {
                    if (nChannels <= 0 || nSampleRate <= 0 || (nBits != 8 && nBits != 16))
                        return false;
                    int nCount = (int)Math.Min(nSize, data.Length - nData) / (nBits / 8);
                    samples = new short[nCount];
                    for (int i = 0; i < nCount; i++)
                        samples[i] = nBits == 16 ? BitConverter.ToInt16(data, nData + 2 * i) : (short)((data[nData + i] - 128) << 8);
                    return true;
                }
                nPos = nData + nSize + (nSize & 1);
            }
            return false;
        }
    }
}
