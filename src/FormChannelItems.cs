/*
 * Lists the videos of one Youtube channel and shows the details and thumbnail of the chosen one.
 * On load, the form starts the sound system, registers YoutubeCallback and starts a channel
 * search. When the search finishes, the callback runs on the UI thread and fills the combo box
 * with titles. Picking an entry reads that item's fields from the API by its index, and the play
 * button opens a FormPlayer dialog for the selected item's video id. Combo positions and API item
 * indices stay equal because titles are added in index order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AudioDjStudioApi;

namespace YoutubeSearch
{
    public class FormChannelItems : Form
    {
        /// <summary>
        /// Has the same signature as YoutubeCallback, so Invoke can run that method again on the UI
        /// thread.
        /// </summary>
        private delegate void CallbackForYoutubeEventsDelegate(enumYoutubeEvents nEvent, enumErrorCodes nResult, int nData1, int nData2, IntPtr pBufferUnicode, int nBufferLength);

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.PictureBox Picture1;
        public System.Windows.Forms.Label Label3;
        public System.Windows.Forms.ToolTip ToolTip1;
        public System.Windows.Forms.ComboBox ComboResults;
        public System.Windows.Forms.TextBox TextInfo;
        public System.Windows.Forms.Button CommandPlay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button CommandClose;

        /// <summary>
        /// Read in FormChannelItems_Load, so the caller must set it before the form is shown.
        /// </summary>
        public string m_strChannelId;

        private AudioDjStudioApiObj m_audioAPI = new AudioDjStudioApiObj();
        /// <summary>
        /// Kept in a field so the delegate handed to the API stays referenced for as long as the
        /// form lives.
        /// </summary>
        private CallbackForYoutubeEvents addrCallbackForYoutubeEvents;

        public FormChannelItems()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Picture1 = new System.Windows.Forms.PictureBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ComboResults = new System.Windows.Forms.ComboBox();
            this.TextInfo = new System.Windows.Forms.TextBox();
            this.CommandPlay = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.CommandClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Picture1)).BeginInit();
            this.SuspendLayout();
            //
            // Picture1
            //
            this.Picture1.BackColor = System.Drawing.SystemColors.Control;
            this.Picture1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Picture1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Picture1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Picture1.Location = new System.Drawing.Point(546, 149);
            this.Picture1.Name = "Picture1";
            this.Picture1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Picture1.Size = new System.Drawing.Size(230, 129);
            this.Picture1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Picture1.TabIndex = 13;
            this.Picture1.TabStop = false;
            //
            // Label3
            //
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(12, 59);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(345, 17);
            this.Label3.TabIndex = 15;
            this.Label3.Text = "Information about selected item:";
            //
            // ComboResults
            //
            this.ComboResults.BackColor = System.Drawing.SystemColors.Window;
            this.ComboResults.Cursor = System.Windows.Forms.Cursors.Default;
            this.ComboResults.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboResults.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ComboResults.Location = new System.Drawing.Point(15, 25);
            this.ComboResults.Name = "ComboResults";
            this.ComboResults.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ComboResults.Size = new System.Drawing.Size(489, 21);
            this.ComboResults.TabIndex = 3;
            this.ComboResults.SelectedIndexChanged += new System.EventHandler(this.ComboResults_SelectedIndexChanged);
            //
            // TextInfo
            //
            this.TextInfo.AcceptsReturn = true;
            this.TextInfo.BackColor = System.Drawing.SystemColors.Window;
            this.TextInfo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextInfo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TextInfo.Location = new System.Drawing.Point(15, 79);
            this.TextInfo.Multiline = true;
            this.TextInfo.Name = "TextInfo";
            this.TextInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TextInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextInfo.Size = new System.Drawing.Size(522, 323);
            this.TextInfo.TabIndex = 4;
            //
            // CommandPlay
            //
            this.CommandPlay.BackColor = System.Drawing.SystemColors.Control;
            this.CommandPlay.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandPlay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandPlay.Location = new System.Drawing.Point(559, 292);
            this.CommandPlay.Name = "CommandPlay";
            this.CommandPlay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandPlay.Size = new System.Drawing.Size(202, 25);
            this.CommandPlay.TabIndex = 19;
            this.CommandPlay.Text = "Download and play this video";
            this.CommandPlay.UseVisualStyleBackColor = false;
            this.CommandPlay.Visible = false;
            this.CommandPlay.Click += new System.EventHandler(this.CommandPlay_Click);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(263, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Select one of the video items found inside the channel";
            //
            // CommandClose
            //
            this.CommandClose.Location = new System.Drawing.Point(338, 416);
            this.CommandClose.Name = "CommandClose";
            this.CommandClose.Size = new System.Drawing.Size(113, 36);
            this.CommandClose.TabIndex = 34;
            this.CommandClose.Text = "Close";
            this.CommandClose.UseVisualStyleBackColor = true;
            this.CommandClose.Click += new System.EventHandler(this.CommandClose_Click);
            //
            // FormChannelItems
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 464);
            this.Controls.Add(this.CommandClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CommandPlay);
            this.Controls.Add(this.Picture1);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.ComboResults);
            this.Controls.Add(this.TextInfo);
            this.Name = "FormChannelItems";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Video items available inside the channel";
            this.Load += new System.EventHandler(this.FormChannelItems_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Picture1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Can be called from a thread other than the UI thread. Only a finished channel-videos
        /// search is handled; any other event or search type passes through both switches and is
        /// ignored.
        /// </summary>
        private void YoutubeCallback(enumYoutubeEvents nEvent, enumErrorCodes nResult, int nData1, int nData2, IntPtr pBufferUnicode, int nBufferLength)
        {
            if (this.InvokeRequired)
            {
                //------------------------
                // MULTI THREAD OPERATION
                //------------------------
                CallbackForYoutubeEventsDelegate d = new CallbackForYoutubeEventsDelegate(YoutubeCallback);
                // Invoke runs this same method on the UI thread and waits for it to return; there
                // InvokeRequired is false and the else branch runs.
                this.Invoke(d, new object[] { nEvent, nResult, nData1, nData2, pBufferUnicode, nBufferLength });
            }
            else
            {
                switch (nEvent)
                {
                    case enumYoutubeEvents.AUDIO_YOUTUBE_EVENT_SEARCH_FINISHED:
                        //----------------------------------------------------------
                        // Available info is in the location pointed by pBufferUnicode
                        // Number of characters in the info is indicated by nBufferLength
                        //----------------------------------------------------------
                        enumYoutubeSearches nSearchType = (enumYoutubeSearches)nData1;
                        // nData1 carries the search type for this event and is cast just above.
                        switch (nSearchType)
                        {
                            case enumYoutubeSearches.enumYoutubeSearch_ChannelVideos:
                                // After a failed search the combo box stays empty and the play
                                // button stays hidden.
                                if (nResult != enumErrorCodes.ERROR_CODE_OK)
                                {
                                    TextInfo.Text = "Nothing to display";
                                    System.Windows.Forms.MessageBox.Show("No matching video found on Youtube");
                                }
                                else
                                {
                                    Int32 nResults = 0;
                                    m_audioAPI.Youtube.ChannelVideoListSearchItemsCountGet(ref nResults);
                                    if (nResults == 0)
                                    {
                                        TextInfo.Text = "Nothing to display";
                                        System.Windows.Forms.MessageBox.Show("No item found");
                                    }
                                    else
                                    {
                                        // Titles are added in API order, so combo entry i is
                                        // result i, which CommandPlay_Click and
                                        // ComboResults_SelectedIndexChanged rely on; with 3
                                        // results, entries 0, 1 and 2 map to results 0, 1 and 2.
                                        for (int i = 0; i < nResults; i++)
                                        {
                                            string r = m_audioAPI.Youtube.ChannelVideoListSearchItemInfoGet(i, enumYoutubeChannelItemsSearchInfo.enumYoutubeChannelItemsSearchInfo_Title);
                                            ComboResults.Items.Add(r);
                                        }
                                        ComboResults.Enabled = true;
                                        ComboResults.SelectedIndex = 0;
                                        // Fills TextInfo and Picture1 for the first item.
                                        ComboResults_SelectedIndexChanged(this, new EventArgs());
                                        // The button appears only once at least one item exists,
                                        // so SelectedIndex is a valid result index whenever it is
                                        // clicked.
                                        CommandPlay.Visible = true;
                                    }
                                }
                                break;
                        }
                        break;
                }
            }
        }

        private void FormChannelItems_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            m_audioAPI.InitSoundSystem(1, 0, 0, 0, 0);
            //
            // ADD YOUTUBE CALLBACK
            //
            addrCallbackForYoutubeEvents = new CallbackForYoutubeEvents(YoutubeCallback);
            // Registered before the search starts, so the finish event reaches YoutubeCallback.
            m_audioAPI.CallbackForYoutubeEventsSet(addrCallbackForYoutubeEvents);

            // Results come back through YoutubeCallback, not from this call.
            m_audioAPI.Youtube.ChannelVideoListSearch(m_strChannelId, -1);

            // Placeholder text, later replaced by the callback with either "Nothing to display" or
            // the first item's details.
            TextInfo.Text = ">>>> Connecting to Youtube... <<<<";
        }

        private void CommandPlay_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            FormPlayer f = new FormPlayer();
            // The selected combo index is also the API item index.
            f.m_strVideoId = m_audioAPI.Youtube.ChannelVideoListSearchItemInfoGet(ComboResults.SelectedIndex, enumYoutubeChannelItemsSearchInfo.enumYoutubeChannelItemsSearchInfo_VideoId);
            f.ShowDialog();
            // ShowDialog is modal, so the player form is disposed only after the user closes it.
            f.Dispose();
        }

        private void ComboResults_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            Int32 nResults = 0;
            // Returns early when the result list is empty, such as on a selection change before
            // any results exist.
            m_audioAPI.Youtube.ChannelVideoListSearchItemsCountGet(ref nResults);
            if (nResults == 0)
            {
                return;
            }
            int i = ComboResults.SelectedIndex;
            string r;

            r = m_audioAPI.Youtube.ChannelVideoListSearchItemInfoGet(i, enumYoutubeChannelItemsSearchInfo.enumYoutubeChannelItemsSearchInfo_Title);
            // The first field assigns Text, which clears the previous item's details; later fields
            // are appended, each ending with CRLF.
            TextInfo.Text = "TITLE: " + r + "\r\n";

            r = m_audioAPI.Youtube.ChannelVideoListSearchItemInfoGet(i, enumYoutubeChannelItemsSearchInfo.enumYoutubeChannelItemsSearchInfo_Url);
            TextInfo.Text += "YOUTUBE URL: " + r + "\r\n";

            r = m_audioAPI.Youtube.ChannelVideoListSearchItemInfoGet(i, enumYoutubeChannelItemsSearchInfo.enumYoutubeChannelItemsSearchInfo_VideoId);
            TextInfo.Text += "YOUTUBE ID: " + r + "\r\n";

            r = m_audioAPI.Youtube.ChannelVideoListSearchItemInfoGet(i, enumYoutubeChannelItemsSearchInfo.enumYoutubeChannelItemsSearchInfo_Author);
            TextInfo.Text += "AUTHOR: " + r + "\r\n";

            r = m_audioAPI.Youtube.ChannelVideoListSearchItemInfoGet(i, enumYoutubeChannelItemsSearchInfo.enumYoutubeChannelItemsSearchInfo_Duration);
            TextInfo.Text += "DURATION: " + r + "\r\n";

            string strThumbnailUrl = m_audioAPI.Youtube.ChannelVideoListSearchItemThumbnailGet(i);
            // An empty string means no thumbnail, and the previous picture stays shown.
            if (strThumbnailUrl.Length > 0)
            {
                // Bitmap(string) loads from a file path, so the value returned by the API is
                // opened here as a file name.
                System.Drawing.Bitmap objImage = new System.Drawing.Bitmap(strThumbnailUrl);
                Image objImageOld = Picture1.Image;
                Picture1.Image = objImage;
                // The replaced bitmap is released at once, with the file it keeps open.
                if (objImageOld != null) objImageOld.Dispose();
            }
        }

        private void CommandClose_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            this.Close();
        }
    }
}
