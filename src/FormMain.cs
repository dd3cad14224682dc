/*
 * Searches Youtube for videos or channels through the AudioDjStudioApi object and shows the
 * results in the main window. A button click clears the previous results and starts a search. The
 * search does not return its results; the library reports them through YoutubeCallback, which
 * FormMain_Load registers after initialising the sound system. The callback records which kind of
 * search finished, fills the combo with titles and selects the first one.
 * ComboResults_SelectedIndexChanged then reads that item's details and thumbnail, and the play and
 * channel buttons pass the selected item's id to a modal dialog.
 */
using AudioDjStudioApi;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace YoutubeSearch
{
    public partial class FormMain
    {
    
        public PictureBox Picture1;
        public Button CommandSearchVideos;
        public Label Label3;
        public ComboBox ComboResults;
        public TextBox TextSearch;
        public TextBox TextInfo;
        public Label Label2;
        public Label Label1;
        public Button CommandSearchChannels;
        public Button CommandListChannelItems;
        public Button CommandPlay;

        /// <summary>
        /// One API object is shared by every handler: it is created with the form, initialised in
        /// FormMain_Load and disposed in FormMain_FormClosed, so no handler should run after the
        /// form has closed.
        /// </summary>
        private AudioDjStudioApiObj m_audioAPI = new AudioDjStudioApiObj();

        /// <summary>
        /// The callback delegate is kept in a field, not a local, so it stays reachable for as long
        /// as the form lives rather than only during FormMain_Load.
        /// </summary>
        private CallbackForYoutubeEvents addrCallbackForYoutubeEvents;


        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by YoutubeCallback from nData1 and read by ComboResults_SelectedIndexChanged to
        /// choose whether combo indices refer to the video list or the channel list.
        /// </summary>
        private enumYoutubeSearches m_nLastSearchType;

        /// <summary>
        /// Handles library events and acts only on a finished search. It fills the combo from the
        /// matching result list, shows or hides the action buttons, and selects the first result so
        /// its details appear.
        /// </summary>
        private void YoutubeCallback(enumYoutubeEvents nEvent, enumErrorCodes nResult, int nData1, int nData2, IntPtr pBufferUnicode, int nBufferLength)
        {
            int CountItems = 0;
            string Data;
            int j, i;
        
            // When called off the UI thread, Invoke runs this same method on the UI thread with
            // the same arguments and blocks until it returns. The else branch therefore only ever
            // touches controls from the UI thread.
            if (this.InvokeRequired) {
                CallbackForYoutubeEventsDelegate d = new CallbackForYoutubeEventsDelegate(YoutubeCallback);
                this.Invoke(d, new object[] { nEvent, nResult, nData1, nData2, pBufferUnicode, nBufferLength });
            } 
            else
            {
                // Every other event is ignored, so nothing past this point runs until a search
                // completes.
                if (nEvent != enumYoutubeEvents.AUDIO_YOUTUBE_EVENT_SEARCH_FINISHED)
                    return;

                //Keep track of the kind of search just completed
                m_nLastSearchType = (enumYoutubeSearches)nData1;

                if (m_nLastSearchType == enumYoutubeSearches.AUDIO_YOUTUBE_SEARCH_VIDEOS) {
                        // On failure the combo stays empty, because the click handler already
                        // cleared it, and CommandPlay stays hidden.
                        if (nResult != enumErrorCodes.ERROR_CODE_OK) {
                            TextInfo.Text = "Nothing to display";
                            MessageBox.Show("No matching video found on Youtube");
                            return;
                        }

                        CountItems = 0;
                        m_audioAPI.Youtube.VideoListSearchItemsCountGet(ref CountItems);

                        if (CountItems == 0) {
                            TextInfo.Text = "Nothing to display";
                            MessageBox.Show("No item found");
                            return;
                        }

                        // Titles are added in list order, so combo index j equals the library's
                        // item index j. The play, channel and details handlers rely on this by
                        // passing SelectedIndex straight to the library.
                        for (j = 0; j < CountItems; j++) {
                            Data = m_audioAPI.Youtube.VideoListSearchItemInfoGet(j, enumYoutubeVideosSearchInfo.AUDIO_YOUTUBE_VIDEO_TITLE);
                            ComboResults.Items.Add(Data);
                        }
                        // After a video search only play is offered, since the channel-items
                        // button would look up a channel index in the wrong list.
                        CommandListChannelItems.Visible = false;
                        CommandPlay.Visible = true;
                }
                else if (m_nLastSearchType == enumYoutubeSearches.AUDIO_YOUTUBE_SEARCH_CHANNELS) {
                        if (nResult != enumErrorCodes.ERROR_CODE_OK) {
                            TextInfo.Text = "Nothing to display";
                            MessageBox.Show("No matching channel found on Youtube");
                            return;
                        }

                        CountItems = 0;
                        m_audioAPI.Youtube.ChannelsListSearchItemsCountGet(ref CountItems);

                        if (CountItems == 0) {
                            TextInfo.Text = "Nothing to display";
                            MessageBox.Show("No item found");
                            return;
                        }

                        // Same order rule as for videos: combo index i is channel item i.
                        for (i = 0; i < CountItems; i++) {
                            Data = m_audioAPI.Youtube.ChannelsListSearchItemInfoGet(i, enumYoutubeChannelsSearchInfo.AUDIO_YOUTUBE_CHANNEL_TITLE);
                            ComboResults.Items.Add(Data);
                        }
                        // CommandPlay is left as the click handler set it, hidden, so channel
                        // results never offer playback.
                        CommandListChannelItems.Visible = true;
                }
                // Item 0 always exists here, because empty results returned earlier. The handler
                // is then called directly so the details box and thumbnail show the first result.
                ComboResults.Enabled = true;
                ComboResults.SelectedIndex = 0;

                ComboResults_SelectedIndexChanged(this, new EventArgs());
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Initialised before the callback is registered and before the form is shown, so no
            // search can start on an uninitialised object.
            m_audioAPI.InitSoundSystem(1, 0, 0, 0, 0);

            ComboResults.Enabled = false;
            TextInfo.Text = "Nothing to display";

            addrCallbackForYoutubeEvents = new CallbackForYoutubeEvents(YoutubeCallback);
            m_audioAPI.CallbackForYoutubeEventsSet(addrCallbackForYoutubeEvents);
        }

        private void CommandSearchVideos_Click(object sender, EventArgs e)
        {
            // The image is detached from the PictureBox before it is disposed, so the box never
            // holds a disposed bitmap.
            Image OldImage = Picture1.Image;
            Picture1.Image = null;
            if (OldImage != null) OldImage.Dispose();
            ComboResults.Text = "";
            // Clearing the items resets SelectedIndex to -1 until the callback selects item 0.
            ComboResults.Items.Clear();

            TextInfo.Text = ">>>> Searching...";
            CommandPlay.Visible = false;

            // This only starts the search. Results, or a failure, arrive later through
            // YoutubeCallback.
            m_audioAPI.Youtube.VideoListSearch(TextSearch.Text, 1);
        }

        /// <summary>
        /// Works like the video search but queries the channel list, which changes the meaning of
        /// combo indices once the callback runs.
        /// </summary>
        private void CommandSearchChannels_Click(object sender, EventArgs e)
        {
            Image OldImage = Picture1.Image;
            Picture1.Image = null;
            if (OldImage != null) OldImage.Dispose();
            ComboResults.Text = "";
            ComboResults.Items.Clear();

               TextInfo.Text = ">>>> Connecting to Youtube... <<<<";

            CommandPlay.Visible = false;

            m_audioAPI.Youtube.ChannelsListSearch(TextSearch.Text, 1);
        }

        /// <summary>
        /// The button is visible only after a channel search with results, so SelectedIndex refers
        /// to the channel list. The id is set on the dialog before the modal ShowDialog call, and
        /// the dialog is disposed once it closes.
        /// </summary>
        private void CommandListChannelItems_Click(object sender, EventArgs e)
        {
           FormChannelItems frm  = new FormChannelItems();
           frm.m_strChannelId= m_audioAPI.Youtube.ChannelsListSearchItemInfoGet(ComboResults.SelectedIndex, enumYoutubeChannelsSearchInfo.AUDIO_YOUTUBE_CHANNEL_ID);
           frm.ShowDialog();
           frm.Dispose();
       }
      

        /// <summary>
        /// Visible only after a video search with results, so SelectedIndex indexes the video list;
        /// the id is passed and the dialog disposed in the same way.
        /// </summary>
        private void CommandPlay_Click(object sender, EventArgs e)
        {
            FormPlayer frm  = new FormPlayer();
            frm.m_strVideoId= m_audioAPI.Youtube.VideoListSearchItemInfoGet(ComboResults.SelectedIndex, enumYoutubeVideosSearchInfo.AUDIO_YOUTUBE_VIDEO_ID);
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Rebuilds the details box for the selected item from whichever list the last search
        /// filled, then swaps in its thumbnail.
        /// </summary>
        private void ComboResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            string ThumbnailFilename="";
            int ItemsCount = 0;
            int Selected;

            //check what kind of search was executed
            if (m_nLastSearchType == enumYoutubeSearches.AUDIO_YOUTUBE_SEARCH_VIDEOS)
            {
                // Returns early when the list is empty, which leaves the previous text and picture
                // unchanged.
                m_audioAPI.Youtube.VideoListSearchItemsCountGet(ref ItemsCount);
                if (ItemsCount == 0) { 
                    return;
                }

                Selected = ComboResults.SelectedIndex;
                string strDescription = m_audioAPI.Youtube.VideoListSearchItemInfoGet(Selected, enumYoutubeVideosSearchInfo.AUDIO_YOUTUBE_VIDEO_DESCRIPTION);
                // Turns the two characters backslash and n into real line breaks; for example, the
                // text a\nb becomes two lines, a and b.
                strDescription = strDescription.Replace("\\n", Environment.NewLine);

                // Each field ends with CRLF, which the multiline TextBox needs in order to start a
                // new line.
                TextInfo.Text =   "TITLE: " + m_audioAPI.Youtube.VideoListSearchItemInfoGet(Selected, enumYoutubeVideosSearchInfo.AUDIO_YOUTUBE_VIDEO_TITLE) + "\r\n";
                TextInfo.Text +=  "YOUTUBE URL: " + m_audioAPI.Youtube.VideoListSearchItemInfoGet(Selected, enumYoutubeVideosSearchInfo.AUDIO_YOUTUBE_VIDEO_URL) + "\r\n";
                TextInfo.Text +=  "YOUTUBE ID: " + m_audioAPI.Youtube.VideoListSearchItemInfoGet(Selected, enumYoutubeVideosSearchInfo.AUDIO_YOUTUBE_VIDEO_ID) + "\r\n";
                TextInfo.Text +=  "CHANNEL ID: " + m_audioAPI.Youtube.VideoListSearchItemInfoGet(Selected, enumYoutubeVideosSearchInfo.AUDIO_YOUTUBE_VIDEO_CHANNEL_ID) + "\r\n";
                TextInfo.Text +=  "AUTHOR: " + m_audioAPI.Youtube.VideoListSearchItemInfoGet(Selected, enumYoutubeVideosSearchInfo.AUDIO_YOUTUBE_VIDEO_AUTHOR) + "\r\n";
                TextInfo.Text +=  "DURATION: " + m_audioAPI.Youtube.VideoListSearchItemInfoGet(Selected, enumYoutubeVideosSearchInfo.AUDIO_YOUTUBE_VIDEO_DURATION) + "\r\n";
                TextInfo.Text +=   "DESCRIPTION: " + strDescription + "\r\n";

                ThumbnailFilename = m_audioAPI.Youtube.VideoListSearchItemThumbnailGet(Selected);
            }
            else if (m_nLastSearchType == enumYoutubeSearches.AUDIO_YOUTUBE_SEARCH_CHANNELS)
            {
                m_audioAPI.Youtube.ChannelsListSearchItemsCountGet(ref ItemsCount);
                if (ItemsCount == 0) { 
                    return;
                }

                Selected = ComboResults.SelectedIndex;
                string strDescription = m_audioAPI.Youtube.ChannelsListSearchItemInfoGet(Selected, enumYoutubeChannelsSearchInfo.AUDIO_YOUTUBE_CHANNEL_DESCRIPTION);
                strDescription = strDescription.Replace("\\n", Environment.NewLine);

                TextInfo.Text =  "TITLE: " + m_audioAPI.Youtube.ChannelsListSearchItemInfoGet(Selected, enumYoutubeChannelsSearchInfo.AUDIO_YOUTUBE_CHANNEL_TITLE) + "\r\n";
                TextInfo.Text +=  "YOUTUBE URL: " + m_audioAPI.Youtube.ChannelsListSearchItemInfoGet(Selected, enumYoutubeChannelsSearchInfo.AUDIO_YOUTUBE_CHANNEL_URL) + "\r\n";
                TextInfo.Text +=  "CHANNEL ID: " + m_audioAPI.Youtube.ChannelsListSearchItemInfoGet(Selected, enumYoutubeChannelsSearchInfo.AUDIO_YOUTUBE_CHANNEL_ID) + "\r\n";
                TextInfo.Text +=  "VIDEOS COUNT: " + m_audioAPI.Youtube.ChannelsListSearchItemInfoGet(Selected, enumYoutubeChannelsSearchInfo.AUDIO_YOUTUBE_CHANNEL_VIDEOS_COUNT) + "\r\n";
                TextInfo.Text +=  "SUBSCRIBERS: " + m_audioAPI.Youtube.ChannelsListSearchItemInfoGet(Selected, enumYoutubeChannelsSearchInfo.AUDIO_YOUTUBE_CHANNEL_SUBSCRIBERS) + "\r\n";
                TextInfo.Text +=  "VIEWS COUNT: " + m_audioAPI.Youtube.ChannelsListSearchItemInfoGet(Selected, enumYoutubeChannelsSearchInfo.AUDIO_YOUTUBE_CHANNEL_VIEWS_COUNT) + "\r\n";
                TextInfo.Text +=  "DESCRIPTION: " + strDescription + "\r\n";

                ThumbnailFilename = m_audioAPI.Youtube.ChannelsListSearchItemThumbnailGet(Selected);
            }

            // An empty filename means there is no thumbnail, and the previous picture stays in
            // place.
            if (ThumbnailFilename.Length > 0)
            {
                Bitmap Thumbnail = new Bitmap(ThumbnailFilename);
                Image OldImage = Picture1.Image;
                Picture1.Image = Thumbnail;
                // The replaced bitmap is released at once, with the file it keeps open.
                if (OldImage != null) OldImage.Dispose();
            }
        }


        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the shared library object once the window has closed.
            m_audioAPI.Dispose();
        }
    }
}
