// Stand-in for the outside audio and YouTube library: its enums, event delegates and the graphic bar
// settings, named as the forms write them.
using System;

namespace AudioDjStudioApi
{
    public enum enumErrorCodes
    {
        ERROR_CODE_OK = 0,
        ERROR_CODE_INVALID_INDEX = -1,
        ERROR_CODE_CANNOT_OPEN_FILE = -2,
        ERROR_CODE_SOUND_NOT_LOADED = -3,
        ERROR_CODE_YOUTUBE_VIDEO_NOT_FOUND = -4,
        ERROR_CODE_YOUTUBE_SEARCH_UNABLE_TO_OPEN_QUERY_INSTANCE = -5
    }

    public enum enumYoutubeEvents
    {
        AUDIO_YOUTUBE_EVENT_SEARCH_FINISHED = 0,
        YOUTUBE_EVENT_VIDEO_SEARCH_BY_ID = 1
    }

    public enum enumYoutubeSearches
    {
        AUDIO_YOUTUBE_SEARCH_VIDEOS = 0,
        AUDIO_YOUTUBE_SEARCH_CHANNELS = 1,
        enumYoutubeSearch_ChannelVideos = 2
    }

    public enum enumYoutubeVideosSearchInfo
    {
        AUDIO_YOUTUBE_VIDEO_TITLE,
        AUDIO_YOUTUBE_VIDEO_URL,
        AUDIO_YOUTUBE_VIDEO_ID,
        AUDIO_YOUTUBE_VIDEO_CHANNEL_ID,
        AUDIO_YOUTUBE_VIDEO_AUTHOR,
        AUDIO_YOUTUBE_VIDEO_DURATION,
        AUDIO_YOUTUBE_VIDEO_DESCRIPTION
    }

    public enum enumYoutubeChannelsSearchInfo
    {
        AUDIO_YOUTUBE_CHANNEL_TITLE,
        AUDIO_YOUTUBE_CHANNEL_URL,
        AUDIO_YOUTUBE_CHANNEL_ID,
        AUDIO_YOUTUBE_CHANNEL_VIDEOS_COUNT,
        AUDIO_YOUTUBE_CHANNEL_SUBSCRIBERS,
        AUDIO_YOUTUBE_CHANNEL_VIEWS_COUNT,
        AUDIO_YOUTUBE_CHANNEL_DESCRIPTION
    }

    public enum enumYoutubeChannelItemsSearchInfo
    {
        enumYoutubeChannelItemsSearchInfo_Title,
        enumYoutubeChannelItemsSearchInfo_Url,
        enumYoutubeChannelItemsSearchInfo_VideoId,
        enumYoutubeChannelItemsSearchInfo_Author,
        enumYoutubeChannelItemsSearchInfo_Duration
    }

    public enum enumYoutubeVideoSearchByIdInfo
    {
        YOUTUBE_VIDEO_TITLE,
        YOUTUBE_VIDEO_AUTHOR,
        YOUTUBE_VIDEO_URL,
        YOUTUBE_VIDEO_ID,
        YOUTUBE_VIDEO_CHANNEL_ID,
        YOUTUBE_VIDEO_CHANNEL_TITLE,
        YOUTUBE_VIDEO_DURATION_MS,
        YOUTUBE_VIDEO_VIEWS_ON_SITE,
        YOUTUBE_VIDEO_LIKES_ON_SITE,
        YOUTUBE_VIDEO_COMMENTS_ON_SITE,
        YOUTUBE_VIDEO_DESCRIPTION,
        YOUTUBE_VIDEO_TAGS,
        YOUTUBE_VIDEO_DOWNLOAD_AUTHORIZED,
        YOUTUBE_VIDEO_DOWNLOAD_AUTHORIZED_FAILURE,
        YOUTUBE_VIDEO_THUMBNAIL_PATH_THUMB
    }

    /// <summary>
    /// FormPlayer casts the stream-type combo's index to this enum, so the values follow the
    /// combo's order.
    /// </summary>
    public enum enumYoutubeStreamType
    {
        YOUTUBE_STREAM_MUXED = 0,
        YOUTUBE_STREAM_VIDEO = 1,
        YOUTUBE_STREAM_AUDIO = 2
    }

    public enum enumYoutubeStreamInfo
    {
        YOUTUBE_STREAM_VIDEO_RESOLUTION,
        YOUTUBE_STREAM_VIDEO_FORMAT_NAME,
        YOUTUBE_STREAM_DURATION_MS,
        YOUTUBE_STREAM_AUDIO_KBITSPEC,
        YOUTUBE_STREAM_AUDIO_SAMPLE_RATE_HZ,
        YOUTUBE_STREAM_MEGABYTE_SPEC,
        YOUTUBE_STREAM_AUDIO_CODEC,
        YOUTUBE_STREAM_AUDIO_NBITS
    }

    public enum enumMediaTypes
    {
        MEDIA_TYPE_AUDIO,
        MEDIA_TYPE_VIDEO
    }

    public enum enumDownloaderEvents
    {
        DOWNLOAD_SESSION_STARTED,
        DOWNLOAD_SESSION_PROGRESS,
        DOWNLOAD_SESSION_COMPLETED,
        DOWNLOAD_COMPLETED_BUT_FILE_CORRUPTED,
        DOWNLOAD_SESSION_ERROR,
        DOWNLOAD_SESSION_SUSPENDED_BY_USER
    }

    public enum enumPlayerEvents
    {
        PLAYER_EVENT_CONNECTING_END,
        PLAYER_EVENT_VU_METER,
        PLAYER_EVENT_EOF
    }

    public enum enumPlayerStatus
    {
        PLAYER_STATUS_UNINITIALIZED,
        PLAYER_STATUS_STOPPED,
        PLAYER_STATUS_PAUSED,
        PLAYER_STATUS_PLAYING,
        PLAYER_STATUS_BUFFERING
    }

    public enum enumGraphicBarOrientations
    {
        GRAPHIC_BAR_ORIENTATION_RIGHT,
        GRAPHIC_BAR_ORIENTATION_UP
    }

    public struct GRAPHIC_BAR_SETTINGS
    {
        public bool bAutomaticDrop;
        public enumGraphicBarOrientations nOrientation;
    }

    public delegate void CallbackForYoutubeEvents(enumYoutubeEvents nEvent, enumErrorCodes nResult, int nData1, int nData2, IntPtr pBufferUnicode, int nBufferLength);
    public delegate void CallbackForPlayersEvents(enumPlayerEvents nEvent, short nPlayer, int nData1, int nData2, float fData3, IntPtr pBufferUnicode, int nBufferLength);
    public delegate void CallbackForDownloaderEvents(enumDownloaderEvents nEvent, int nDllSessionUniqueId, int nParam1, int nParam2, int nParam3);
}
