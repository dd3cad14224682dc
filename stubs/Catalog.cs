// Stand-in for YouTube, which can't be reached here: a catalogue folder on this machine, named by the
// environment variable YOUTUBE_CATALOG. Its file catalog.txt holds one record a line, fields split
// by tabs; lines that are empty or start with # are skipped:
//   channel  id  title  subscribers  views  thumbnail  description
//   video    id  channel id  title  duration in ms  views  likes  comments  tags  thumbnail  why download is refused (empty: allowed)  description
//   stream   video id  muxed|video|audio  resolution  format name  audio codec  kbit/s  sample rate  bits  media file
// Files are named relative to the folder. What follows from other fields is computed here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace AudioDjStudioApi
{
    internal class CatalogChannel
    {
        public string m_strId, m_strTitle, m_strSubscribers, m_strViews, m_strThumbnail, m_strDescription;
        public int m_nVideosCount;

        public string Url { get { return "https://www.youtube.com/channel/" + m_strId; } }
    }

    internal class CatalogVideo
    {
        public string m_strId, m_strChannelId, m_strTitle, m_strViews, m_strLikes, m_strComments, m_strTags, m_strThumbnail, m_strRefusal, m_strDescription;
        public int m_nDurationMs;
        public string m_strChannelTitle = "";
        public List<CatalogStream> m_listStreams = new List<CatalogStream>();

        public string Url { get { return "https://www.youtube.com/watch?v=" + m_strId; } }

        /// <summary>
        /// Duration as minutes and seconds, e.g. 3:07
        /// </summary>
        public string Duration { get { return (m_nDurationMs / 60000) + ":" + (m_nDurationMs / 1000 % 60).ToString("00"); } }
    }

    internal class CatalogStream
    {
        public enumYoutubeStreamType m_nType;
        public string m_strResolution, m_strFormatName, m_strCodec, m_strKbits, m_strSampleRate, m_strBits, m_strPathname;

        /// <summary>
        /// Size of the media file in megabytes, or "" where there is no file
        /// </summary>
        public string Megabytes
        {
            get
            {
                FileInfo info = new FileInfo(m_strPathname);
                return info.Exists ? (info.Length / 1048576.0).ToString("0.00", CultureInfo.InvariantCulture) : "";
            }
        }
    }

    internal class Catalog
    {
        private static readonly string[] m_streamTypes = { "muxed", "video", "audio" };

        public List<CatalogChannel> m_listChannels = new List<CatalogChannel>();
        public List<CatalogVideo> m_listVideos = new List<CatalogVideo>();

        /// <summary>
        /// The folder named by YOUTUBE_CATALOG, or null when there is no such folder
        /// </summary>
        public static string FolderGet()
        {
            string strFolder = Environment.GetEnvironmentVariable("YOUTUBE_CATALOG");
            return !string.IsNullOrEmpty(strFolder) && Directory.Exists(strFolder) ? Path.GetFullPath(strFolder) : null;
        }

        /// <summary>
        /// Reads the catalogue, or returns null when it can't be read
        /// </summary>
        public static Catalog Load()
        {
            string strFolder = FolderGet();
            if (strFolder == null)
                return null;

            Catalog catalog = new Catalog();
            try
            {
                foreach (string strLine in File.ReadAllLines(Path.Combine(strFolder, "catalog.txt")))
                {
                    if (strLine.Trim().Length == 0 || strLine.StartsWith("#"))
                        continue;
                    string[] f = strLine.Split('\t');
                    switch (f[0])
                    {
                    case "channel":
                        catalog.m_listChannels.Add(new CatalogChannel { m_strId = f[1], m_strTitle = f[2], m_strSubscribers = f[3], m_strViews = f[4],
                            m_strThumbnail = FileGet(strFolder, f[5]), m_strDescription = f[6] });
                        break;
                    case "video":
                        catalog.m_listVideos.Add(new CatalogVideo { m_strId = f[1], m_strChannelId = f[2], m_strTitle = f[3], m_nDurationMs = int.Parse(f[4]),
                            m_strViews = f[5], m_strLikes = f[6], m_strComments = f[7], m_strTags = f[8], m_strThumbnail = FileGet(strFolder, f[9]),
                            m_strRefusal = f[10], m_strDescription = f[11] });
                        break;
                    case "stream":
                        catalog.m_listVideos.Find(v => v.m_strId == f[1]).m_listStreams.Add(new CatalogStream {
                            m_nType = (enumYoutubeStreamType)Array.IndexOf(m_streamTypes, f[2]), m_strResolution = f[3], m_strFormatName = f[4],
                            m_strCodec = f[5], m_strKbits = f[6], m_strSampleRate = f[7], m_strBits = f[8], m_strPathname = FileGet(strFolder, f[9]) });
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // A missing or unreadable file and a malformed line alike: the catalogue can't be read
                return null;
            }

            foreach (CatalogChannel channel in catalog.m_listChannels)
            {
                foreach (CatalogVideo video in catalog.m_listVideos.FindAll(v => v.m_strChannelId == channel.m_strId))
                {
                    channel.m_nVideosCount++;
                    video.m_strChannelTitle = channel.m_strTitle;
                }
            }
            return catalog;
        }

        /// <summary>
        /// Full pathname of a file named in the catalogue, or "" for an empty name
        /// </summary>
        private static string FileGet(string strFolder, string strName)
        {
            return strName.Length > 0 ? Path.Combine(strFolder, strName) : "";
        }
    }
}
