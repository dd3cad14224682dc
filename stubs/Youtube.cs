// Stand-in for the library's YouTube searches: each search reads the local catalogue (Catalog.cs)
// on a worker thread, keeps its results in catalogue order and then raises its event, so the answer
// always comes after the call has returned.
using System;
using System.Collections.Generic;

namespace AudioDjStudioApi
{
    public class Youtube
    {
        private AudioDjStudioApiObj m_owner;
        private List<CatalogVideo> m_listVideos = new List<CatalogVideo>();
        private List<CatalogChannel> m_listChannels = new List<CatalogChannel>();
        private List<CatalogVideo> m_listChannelVideos = new List<CatalogVideo>();
        private CatalogVideo m_videoById;

        internal Youtube(AudioDjStudioApiObj owner)
        {
            m_owner = owner;
        }

        /// <summary>
        /// Runs a search on a worker thread: keepResults stores what it found, then the event
        /// reports the search type of nData1 and the result
        /// </summary>
        private void Search(enumYoutubeEvents nEvent, int nData1, Func<Catalog, enumErrorCodes> keepResults)
        {
            m_owner.Run(() =>
            {
                Catalog catalog = Catalog.Load();
                enumErrorCodes nResult = catalog == null ? enumErrorCodes.ERROR_CODE_YOUTUBE_SEARCH_UNABLE_TO_OPEN_QUERY_INSTANCE : keepResults(catalog);
                m_owner.RaiseYoutube(nEvent, nResult, nData1);
            });
        }

        private static bool Matches(string strTitle, string strText)
        {
            return strTitle.IndexOf(strText, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// The item at nIndex, or null when the index is out of the list
        /// </summary>
        private static T ItemGet<T>(List<T> list, int nIndex) where T : class
        {
            return nIndex >= 0 && nIndex < list.Count ? list[nIndex] : null;
        }

        public enumErrorCodes VideoListSearch(string strText, int nPages)
        {
            Search(enumYoutubeEvents.AUDIO_YOUTUBE_EVENT_SEARCH_FINISHED, (int)enumYoutubeSearches.AUDIO_YOUTUBE_SEARCH_VIDEOS, catalog =>
            {
                m_listVideos = catalog.m_listVideos.FindAll(v => Matches(v.m_strTitle, strText));
                return enumErrorCodes.ERROR_CODE_OK;
            });
            return enumErrorCodes.ERROR_CODE_OK;
        }

        public enumErrorCodes VideoListSearchItemsCountGet(ref int nCount)
        {
            nCount = m_listVideos.Count;
            return enumErrorCodes.ERROR_CODE_OK;
        }

        public string VideoListSearchItemInfoGet(int nIndex, enumYoutubeVideosSearchInfo nInfo)
        {
            CatalogVideo video = ItemGet(m_listVideos, nIndex);
            if (video == null)
                return "";
            switch (nInfo)
            {
            case enumYoutubeVideosSearchInfo.AUDIO_YOUTUBE_VIDEO_TITLE: return video.m_strTitle;
            case enumYoutubeVideosSearchInfo.AUDIO_YOUTUBE_VIDEO_URL: return video.Url;
            case enumYoutubeVideosSearchInfo.AUDIO_YOUTUBE_VIDEO_ID: return video.m_strId;
            case enumYoutubeVideosSearchInfo.AUDIO_YOUTUBE_VIDEO_CHANNEL_ID: return video.m_strChannelId;
            case enumYoutubeVideosSearchInfo.AUDIO_YOUTUBE_VIDEO_AUTHOR: return video.m_strChannelTitle;
            case enumYoutubeVideosSearchInfo.AUDIO_YOUTUBE_VIDEO_DURATION: return video.Duration;
            case enumYoutubeVideosSearchInfo.AUDIO_YOUTUBE_VIDEO_DESCRIPTION: return video.m_strDescription;
            }
            return "";
        }

        public string VideoListSearchItemThumbnailGet(int nIndex)
        {
            CatalogVideo video = ItemGet(m_listVideos, nIndex);
            return video == null ? "" : video.m_strThumbnail;
        }

        public enumErrorCodes ChannelsListSearch(string strText, int nPages)
        {
            Search(enumYoutubeEvents.AUDIO_YOUTUBE_EVENT_SEARCH_FINISHED, (int)enumYoutubeSearches.AUDIO_YOUTUBE_SEARCH_CHANNELS, catalog =>
            {
                m_listChannels = catalog.m_listChannels.FindAll(c => Matches(c.m_strTitle, strText));
                return enumErrorCodes.ERROR_CODE_OK;
            });
            return enumErrorCodes.ERROR_CODE_OK;
        }

        public enumErrorCodes ChannelsListSearchItemsCountGet(ref int nCount)
        {
            nCount = m_listChannels.Count;
            return enumErrorCodes.ERROR_CODE_OK;
        }

        public string ChannelsListSearchItemInfoGet(int nIndex, enumYoutubeChannelsSearchInfo nInfo)
        {
            CatalogChannel channel = ItemGet(m_listChannels, nIndex);
            if (channel == null)
                return "";
            switch (nInfo)
            {
            case enumYoutubeChannelsSearchInfo.AUDIO_YOUTUBE_CHANNEL_TITLE: return channel.m_strTitle;
            case enumYoutubeChannelsSearchInfo.AUDIO_YOUTUBE_CHANNEL_URL: return channel.Url;
            case enumYoutubeChannelsSearchInfo.AUDIO_YOUTUBE_CHANNEL_ID: return channel.m_strId;
            case enumYoutubeChannelsSearchInfo.AUDIO_YOUTUBE_CHANNEL_VIDEOS_COUNT: return channel.m_nVideosCount.ToString();
            case enumYoutubeChannelsSearchInfo.AUDIO_YOUTUBE_CHANNEL_SUBSCRIBERS: return channel.m_strSubscribers;
            case enumYoutubeChannelsSearchInfo.AUDIO_YOUTUBE_CHANNEL_VIEWS_COUNT: return channel.m_strViews;
            case enumYoutubeChannelsSearchInfo.AUDIO_YOUTUBE_CHANNEL_DESCRIPTION: return channel.m_strDescription;
            }
            return "";
        }

        public string ChannelsListSearchItemThumbnailGet(int nIndex)
        {
            CatalogChannel channel = ItemGet(m_listChannels, nIndex);
            return channel == null ? "" : channel.m_strThumbnail;
        }

        public enumErrorCodes ChannelVideoListSearch(string strChannelId, int nPages)
        {
            Search(enumYoutubeEvents.AUDIO_YOUTUBE_EVENT_SEARCH_FINISHED, (int)enumYoutubeSearches.enumYoutubeSearch_ChannelVideos, catalog =>
            {
                m_listChannelVideos = catalog.m_listVideos.FindAll(v => v.m_strChannelId == strChannelId);
                return enumErrorCodes.ERROR_CODE_OK;
            });
            return enumErrorCodes.ERROR_CODE_OK;
        }

        public enumErrorCodes ChannelVideoListSearchItemsCountGet(ref int nCount)
        {
            nCount = m_listChannelVideos.Count;
            return enumErrorCodes.ERROR_CODE_OK;
        }

        public string ChannelVideoListSearchItemInfoGet(int nIndex, enumYoutubeChannelItemsSearchInfo nInfo)
        {
            CatalogVideo video = ItemGet(m_listChannelVideos, nIndex);
            if (video == null)
                return "";
            switch (nInfo)
            {
            case enumYoutubeChannelItemsSearchInfo.enumYoutubeChannelItemsSearchInfo_Title: return video.m_strTitle;
            case enumYoutubeChannelItemsSearchInfo.enumYoutubeChannelItemsSearchInfo_Url: return video.Url;
            case enumYoutubeChannelItemsSearchInfo.enumYoutubeChannelItemsSearchInfo_VideoId: return video.m_strId;
            case enumYoutubeChannelItemsSearchInfo.enumYoutubeChannelItemsSearchInfo_Author: return video.m_strChannelTitle;
            case enumYoutubeChannelItemsSearchInfo.enumYoutubeChannelItemsSearchInfo_Duration: return video.Duration;
            }
            return "";
        }

        public string ChannelVideoListSearchItemThumbnailGet(int nIndex)
        {
            CatalogVideo video = ItemGet(m_listChannelVideos, nIndex);
            return video == null ? "" : video.m_strThumbnail;
        }

        /// <summary>
        /// Looks the video up in the catalogue; YOUTUBE_EVENT_VIDEO_SEARCH_BY_ID with nData1 = 1
        /// tells the result. Fails at once only when there is no catalogue at all.
        /// </summary>
        public enumErrorCodes VideoSearchByID(string strVideoId)
        {
            if (Catalog.FolderGet() == null)
                return enumErrorCodes.ERROR_CODE_YOUTUBE_SEARCH_UNABLE_TO_OPEN_QUERY_INSTANCE;

            Search(enumYoutubeEvents.YOUTUBE_EVENT_VIDEO_SEARCH_BY_ID, 1, catalog =>
            {
                m_videoById = catalog.m_listVideos.Find(v => v.m_strId == strVideoId);
                return m_videoById == null ? enumErrorCodes.ERROR_CODE_YOUTUBE_VIDEO_NOT_FOUND : enumErrorCodes.ERROR_CODE_OK;
            });
            return enumErrorCodes.ERROR_CODE_OK;
        }

        public string VideoSearchByIDInfoGet(enumYoutubeVideoSearchByIdInfo nInfo)
        {
            CatalogVideo video = m_videoById;
            if (video == null)
                return "";
            switch (nInfo)
            {
            case enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_TITLE: return video.m_strTitle;
            case enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_AUTHOR: return video.m_strChannelTitle;
            case enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_URL: return video.Url;
            case enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_ID: return video.m_strId;
            case enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_CHANNEL_ID: return video.m_strChannelId;
            case enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_CHANNEL_TITLE: return video.m_strChannelTitle;
            case enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_DURATION_MS: return video.m_nDurationMs.ToString();
            case enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_VIEWS_ON_SITE: return video.m_strViews;
            case enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_LIKES_ON_SITE: return video.m_strLikes;
            case enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_COMMENTS_ON_SITE: return video.m_strComments;
            case enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_DESCRIPTION: return video.m_strDescription;
            case enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_TAGS: return video.m_strTags;
            case enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_DOWNLOAD_AUTHORIZED: return video.m_strRefusal.Length == 0 ? "True" : "False";
            case enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_DOWNLOAD_AUTHORIZED_FAILURE: return video.m_strRefusal;
            case enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_THUMBNAIL_PATH_THUMB: return video.m_strThumbnail;
            }
            return "";
        }

        public string VideoSearchByIDThumbnailGet(enumYoutubeVideoSearchByIdInfo nInfo)
        {
            return VideoSearchByIDInfoGet(nInfo);
        }

        /// <summary>
        /// The streams of the found video that are of the given type, in catalogue order
        /// </summary>
        private List<CatalogStream> StreamsGet(enumYoutubeStreamType nType)
        {
            CatalogVideo video = m_videoById;
            return video == null ? new List<CatalogStream>() : video.m_listStreams.FindAll(s => s.m_nType == nType);
        }

        public enumErrorCodes VideoSearchByIDStreamCountGet(enumYoutubeStreamType nType, ref int nCount)
        {
            nCount = StreamsGet(nType).Count;
            return enumErrorCodes.ERROR_CODE_OK;
        }

        public string VideoSearchByIDStreamInfoGet(enumYoutubeStreamType nType, int nIndex, enumYoutubeStreamInfo nInfo)
        {
            CatalogStream stream = ItemGet(StreamsGet(nType), nIndex);
            if (stream == null)
                return "";
            switch (nInfo)
            {
            case enumYoutubeStreamInfo.YOUTUBE_STREAM_VIDEO_RESOLUTION: return stream.m_strResolution;
            case enumYoutubeStreamInfo.YOUTUBE_STREAM_VIDEO_FORMAT_NAME: return stream.m_strFormatName;
            case enumYoutubeStreamInfo.YOUTUBE_STREAM_DURATION_MS: return m_videoById.m_nDurationMs.ToString();
            case enumYoutubeStreamInfo.YOUTUBE_STREAM_AUDIO_KBITSPEC: return stream.m_strKbits;
            case enumYoutubeStreamInfo.YOUTUBE_STREAM_AUDIO_SAMPLE_RATE_HZ: return stream.m_strSampleRate;
            case enumYoutubeStreamInfo.YOUTUBE_STREAM_MEGABYTE_SPEC: return stream.Megabytes;
            case enumYoutubeStreamInfo.YOUTUBE_STREAM_AUDIO_CODEC: return stream.m_strCodec;
            case enumYoutubeStreamInfo.YOUTUBE_STREAM_AUDIO_NBITS: return stream.m_strBits;
            }
            return "";
        }

        /// <summary>
        /// Starts a download session of the chosen stream into the player; nSessionId receives its
        /// id, and the downloader's events tell how it goes
        /// </summary>
        public enumErrorCodes VideoSearchByIDDownloadStreamToPlayer(short nPlayer, enumMediaTypes nMediaType, enumYoutubeStreamType nType, int nIndex, ref int nSessionId)
        {
            CatalogStream stream = ItemGet(StreamsGet(nType), nIndex);
            if (stream == null)
                return enumErrorCodes.ERROR_CODE_INVALID_INDEX;
            return m_owner.Downloader.SessionStart(stream.m_strPathname, nPlayer, ref nSessionId);
        }

        public enumErrorCodes VideoSearchByIDDownloadStop(int nSessionId)
        {
            return m_owner.Downloader.SessionStop(nSessionId);
        }
    }
}
