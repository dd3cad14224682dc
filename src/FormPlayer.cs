/*
 * Hosts a player window that looks up one video by id, lists its downloadable streams, downloads
 * the chosen one straight into player 0 and plays it with a video window and two bar meters. Work
 * starts in FormPlayer_Load, which registers three callbacks and starts the id search.
 * YoutubeCallback stores the search result in m_nResultLast and arms TimerSearchDone, whose tick
 * fills the info box and the stream type list. Picking a type fills the stream list, and the
 * download button passes both selected indexes to the downloader. DownloaderCallback and
 * PlayerCallback then drive the buttons and status text, while Timer1 polls the player status
 * except while m_bConnecting is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace YoutubeSearch
{
    ///************************************
    /// <summary>
    /// Youtube search and download 
    /// </summary>
    public partial class FormPlayer : System.Windows.Forms.Form 
    {
          /// <summary>
          /// Video id handed to VideoSearchByID when the form loads, so it has to be assigned
          /// before the form is shown.
          /// </summary>
          public string m_strVideoId;
          /// <summary>
          /// Id of the current download session. VideoSearchByIDDownloadStreamToPlayer writes it
          /// through ref, and VideoSearchByIDDownloadStop reads it when the user aborts; it stays 0
          /// until the first download starts.
          /// </summary>
          private int m_nSessionUniqueId = 0;
          /// <summary>
          /// Carries the search result from YoutubeCallback to TimerSearchDone_Tick. The tick
          /// resets it to OK after reporting an error, so one failure is reported only once.
          /// </summary>
          private AudioDjStudioApi.enumErrorCodes m_nResultLast = AudioDjStudioApi.enumErrorCodes.ERROR_CODE_OK;
          private string m_strPathname; //Final pathname of a complete download session
          /// <summary>
          /// Set when a download into the player starts. It is cleared by the player's
          /// connecting-end event or by the failing, suspended and corrupted download events; while
          /// it is true, Timer1_Tick leaves the playback buttons alone.
          /// </summary>
          private bool m_bConnecting;
          /// <summary>
          /// Chosen from the stream type at download time: muxed and video-only give video,
          /// audio-only gives audio. The Play, Pause and Stop handlers use it to route to the video
          /// player or to the plain sound calls.
          /// </summary>
          private AudioDjStudioApi.enumMediaTypes m_nMediaType;
          /// <summary>
          /// The single API object for the whole form; every player, downloader, search and meter
          /// call in this class goes through it, and CommandClose_Click disposes it.
          /// </summary>
          private AudioDjStudioApi.AudioDjStudioApiObj m_audioAPI = new AudioDjStudioApi.AudioDjStudioApiObj();
          /// <summary>
          /// Window handles returned by CreateVuMeter; PlayerCallback writes the left and right
          /// meter levels into them.
          /// </summary>
          private IntPtr m_hWndVuMeterLeft;
          private IntPtr m_hWndVuMeterRight;
          /// <summary>
          /// The three callback delegates are kept in fields so they stay reachable for the life of
          /// the form, not only during the registering call.
          /// </summary>
          private AudioDjStudioApi.CallbackForPlayersEvents addrCallbackForPlayersEvents;
          private AudioDjStudioApi.CallbackForDownloaderEvents addrCallbackForDownloaderEvents;
          private AudioDjStudioApi.CallbackForYoutubeEvents addrCallbackForYoutubeEvents;

          /// <summary>
          /// Signatures matching the three callbacks, used to rebuild the call when a callback has
          /// to be marshalled onto the UI thread with Invoke.
          /// </summary>
          private delegate void CallbackForDownloaderEventsDelegate(AudioDjStudioApi.enumDownloaderEvents nEvent, int nDllSessionUniqueId, int nParam1, int nParam2, int nParam3);
          private delegate void CallbackForPlayersEventsDelegate(AudioDjStudioApi.enumPlayerEvents nEvent, short nPlayer, int nData1, int nData2, float fData3, IntPtr pBufferUnicode, int nBufferLength);
          private delegate void CallbackForYoutubeEventsDelegate(AudioDjStudioApi.enumYoutubeEvents nEvent, AudioDjStudioApi.enumErrorCodes nResult, int nData1, int nData2, IntPtr pBufferUnicode, int nBufferLength);

    

          ///****************************************
          /// <summary>
          /// Class constructor, do not delete this function
          /// </summary>
          /// ***
          public FormPlayer()
          {
	          // Builds every control and hooks up the Load, Click, Tick and SelectedIndexChanged
	          // handlers defined below.
	          InitializeComponent();
          }


          ///*********************************************
          /// <summary>
          /// Event occuring on any events coming from the sound player
          /// </summary>
          /// <param name="nEvent">enumPlayerEvents: event code</param>
          /// <param name="nPlayer">Player instance</param>
          /// <param name="nData1">Optional data 1</param>
          /// <param name="nData2">Optional data 2</param>
          /// <param name="fData3">Optional data 3</param>
          /// <param name="pBufferUnicode">Unicode text</param>
          /// <param name="nBufferLength">Unicode text max length</param>
	      /// <remarks>
	      /// Must be declared when you use CallbackForPlayersEventsSet()
	      /// </remarks>
          /// <returns>Nothing</returns>
	      /// ***
          private void PlayerCallback(AudioDjStudioApi.enumPlayerEvents nEvent, short nPlayer, int nData1, int nData2, float fData3, IntPtr pBufferUnicode, int nBufferLength)
          {
              // Events may arrive on a thread other than the one owning the form. In that case the
              // same method is re-invoked synchronously on the UI thread with the same arguments
              // and this call returns, so the switch below touches controls only from the UI
              // thread.
              if (this.InvokeRequired) {
                  Invoke(new CallbackForPlayersEventsDelegate(PlayerCallback), new Object[] { nEvent, nPlayer, nData1, nData2, fData3, pBufferUnicode, nBufferLength });
                  return;
              }

	         switch (nEvent)
	         {
	         // The player has finished connecting to the stream, so the playback controls are
	         // enabled. Clearing m_bConnecting lets Timer1_Tick take over the buttons again.
	         case AudioDjStudioApi.enumPlayerEvents.PLAYER_EVENT_CONNECTING_END:
				CommandPlay.Enabled = true;
                CommandPausePlayback.Enabled = true;
                CommandStopPlayback.Enabled = true;

		        m_bConnecting = false;
		        break;
	         // End of stream disables the playback buttons. On its next tick Timer1_Tick sets them
	         // again from the player status, as long as m_bConnecting is false.
	         case AudioDjStudioApi.enumPlayerEvents.PLAYER_EVENT_EOF:
		        CommandPlay.Enabled = false;
		        CommandPausePlayback.Enabled = false;
		        CommandStopPlayback.Enabled = false;
		        break;
             // nData1 and nData2 are the left and right levels. CreateVuMeter sets each meter's
             // range to 0 through short.MaxValue (32767), so a value of 16384 sits at about the
             // middle of that range.
             case AudioDjStudioApi.enumPlayerEvents.PLAYER_EVENT_VU_METER:
                 m_audioAPI.GraphicBarsManager.SetValue(m_hWndVuMeterLeft, nData1);
                 m_audioAPI.GraphicBarsManager.SetValue(m_hWndVuMeterRight, nData2);
                break;

		    }
         }


          ///*********************************************
          /// <summary>
          /// Event occuring on any events coming from the Downloader
          /// </summary>
          /// <param name="nEvent">enumDownloaderEvents: event code</param>
          /// <param name="nDllSessionUniqueId">Session id</param>
          /// <param name="nParam1">Optional parameter 1</param>
          /// <param name="nParam2">Optional parameter 2</param>
          /// <param name="nParam3">Optional parameter 3</param>
	      /// <remarks>
	      /// Must be declared when you use CallbackForDownloaderEventsSet()
	      /// </remarks>
          /// <returns>Nothing</returns>
	      /// ***
          private void DownloaderCallback(AudioDjStudioApi.enumDownloaderEvents nEvent, int nDllSessionUniqueId, int nParam1, int nParam2, int nParam3)
          {
              // Same marshalling as in PlayerCallback: a call from another thread is replayed on
              // the UI thread through Invoke, and the original call returns.
              if (this.InvokeRequired) {
                  Invoke(new CallbackForDownloaderEventsDelegate(DownloaderCallback), new Object[] { nEvent, nDllSessionUniqueId, nParam1, nParam2, nParam3 });
                  return;
              }

	         switch (nEvent)
	         {
             // A completed session re-enables downloading and disables Abort. m_bConnecting is
             // left for the player's connecting-end event to clear.
             case AudioDjStudioApi.enumDownloaderEvents.DOWNLOAD_SESSION_COMPLETED:
		        CommandDownloadAndPlay.Enabled = true;
		        CommandAbort.Enabled = false;
		        LabelStatus.Text = "Status: Download session completed and stream loaded into the player";
		        break;
             // nParam1 carries the error code shown to the user. Clearing m_bConnecting lets
             // Timer1_Tick resume driving the playback buttons.
             case AudioDjStudioApi.enumDownloaderEvents.DOWNLOAD_SESSION_ERROR:
                CommandDownloadAndPlay.Enabled = true;
		        CommandAbort.Enabled = false;
		        m_bConnecting = false;
		        LabelStatus.Text = "Status: Download session failed with error code " + nParam1.ToString() + ", please, retry in a few seconds";
		        break;
             case AudioDjStudioApi.enumDownloaderEvents.DOWNLOAD_SESSION_PROGRESS:
				// Abort becomes available only once some progress is reported: 0% leaves it
				// disabled, while 1% enables it.
				if (nParam1 > 0)
				{
					CommandAbort.Enabled = true;
				}
				LabelStatus.Text = "Status: Downloading... " + nParam1.ToString() + "%";
		        break;
             // The download button stays disabled for the whole session; the end-of-session cases
             // below enable it again.
             case AudioDjStudioApi.enumDownloaderEvents.DOWNLOAD_SESSION_STARTED:
					CommandDownloadAndPlay.Enabled = false;
					LabelStatus.Text = "Status: >>> Connecting to Youtube... <<<";
					// The pathname is looked up with the session id carried by the event, not with
					// m_nSessionUniqueId.
					m_strPathname = m_audioAPI.Downloader.SessionPathnameGet(nDllSessionUniqueId); //Get the final pathname
		        break;

             // Reached after a stop by the user. It resets the same controls and flag as the error
             // case, so another download can start.
             case AudioDjStudioApi.enumDownloaderEvents.DOWNLOAD_SESSION_SUSPENDED_BY_USER:
		        CommandDownloadAndPlay.Enabled = true;
		        CommandAbort.Enabled = false;
		        m_bConnecting = false;
                LabelStatus.Text = "Status: Download session stopped by the user";
		        break;
             // The download finished, but the player could not use the file format; the controls
             // are reset as for an error.
             case AudioDjStudioApi.enumDownloaderEvents.DOWNLOAD_COMPLETED_BUT_FILE_CORRUPTED:
		        CommandDownloadAndPlay.Enabled = true;
		        CommandAbort.Enabled = false;
		        m_bConnecting = false;
		        LabelStatus.Text = "Status: Download session completed but the file format is not recognized by the player";
		        break;

		    }
         }



        ///*********************************************
        /// <summary>
        /// Event occuring on any events coming from the Youtube search engine
        /// </summary>
        /// <param name="nEvent">enumYoutubeEvents: event code</param>
        /// <param name="nResult">Event result</param>
        /// <param name="nData1">Optional data 1</param>
        /// <param name="nData2">Optional data 2</param>
        /// <param name="pBufferUnicode">Unicode text</param>
        /// <param name="nBufferLength">Unicode text max length</param>
	    /// <remarks>
	    /// Must be declared when you use CallbackForYoutubeEventsSet()
	    /// </remarks>
        /// <returns>Nothing</returns>
	    /// ***
        private void YoutubeCallback(AudioDjStudioApi.enumYoutubeEvents nEvent, AudioDjStudioApi.enumErrorCodes nResult, int nData1, int nData2, IntPtr pBufferUnicode, int nBufferLength)
        {
              // Marshals onto the UI thread the same way as the other two callbacks.
              if (this.InvokeRequired) {
                  Invoke(new CallbackForYoutubeEventsDelegate(YoutubeCallback), new Object[] { nEvent, nResult, nData1, nData2, pBufferUnicode, nBufferLength });
                  return;
              }

	        switch (nEvent)
	        {
            case AudioDjStudioApi.enumYoutubeEvents.YOUTUBE_EVENT_VIDEO_SEARCH_BY_ID:
		        // Only nData1 equal to 1 is acted on. Storing the result and arming
		        // TimerSearchDone, which has a 50 ms interval, moves the result handling out of
		        // the callback to a later timer tick on the UI thread.
		        if (nData1 == 1)
         	    {
                    //Connection to youtube trough web request has been completed
                    m_nResultLast = nResult;
                    TimerSearchDone.Enabled = true; //End of the searching process
			    }
		        break;
		    }
        }



        ///*************************************
        /// <summary>
        /// Create a vu-meter
        /// </summary>
        /// <param name="ctrlPosition">Position inside the window form</param>
        /// <param name="nOrientation">enumGraphicBarOrientations: orientation of the vu-meter</param>
        /// <returns>Windows handle of the vu-meter</returns>
        IntPtr CreateVuMeter(Label ctrlPosition, AudioDjStudioApi.enumGraphicBarOrientations nOrientation)
        {
            //Create a vu-meter, it return a windows handle. This vu-meter is a child of the main window
            IntPtr hWndVuMeter = m_audioAPI.GraphicBarsManager.Create(this.Frame1.Handle, ctrlPosition.Left, ctrlPosition.Top, ctrlPosition.Width, ctrlPosition.Height, this.BackColor);

            //Set the max value of range
            m_audioAPI.GraphicBarsManager.SetRange(hWndVuMeter, 0, short.MaxValue);

            // The meter is created inside Frame1 at the placeholder label's bounds, which are
            // relative to Frame1 because the labels sit in that group box; for labelLeft that is a
            // 10 by 206 strip at 462,64. Its current settings are read first, so only automatic
            // drop and orientation change and every other setting keeps the value the meter
            // already had.
            AudioDjStudioApi.GRAPHIC_BAR_SETTINGS graphicbarsettings = new AudioDjStudioApi.GRAPHIC_BAR_SETTINGS();
            m_audioAPI.GraphicBarsManager.GetGraphicalSettings(hWndVuMeter, ref graphicbarsettings);
            graphicbarsettings.bAutomaticDrop = true;
            graphicbarsettings.nOrientation = nOrientation;
            m_audioAPI.GraphicBarsManager.SetGraphicalSettings(hWndVuMeter, graphicbarsettings);

            //Return vu-meter windows handle
            return hWndVuMeter;
        }



        /// <summary>
        /// Runs once when the form loads. It sets up the sound system, binds player 0's video
        /// output to PictureVideoPosition, creates the level meters, registers the callbacks and
        /// starts the id search. The callbacks are registered before VideoSearchByID, so the
        /// search's completion event has a handler in place.
        /// </summary>
        private void FormPlayer_Load(System.Object sender, System.EventArgs e) {

	     //Init audio system
         //INIT_AUDIO_SYSTEM_ENABLE_THREAD_SERVICES must be used if you want use the Video player and player events
         m_audioAPI.InitSoundSystem(1, 0, 0, 0, 0);

         //Assign a video display to the player
         m_audioAPI.DisplayVideoPlayer.VideoWindowAdd(0, 0, this.PictureVideoPosition.Handle, 0, 0, this.PictureVideoPosition.Width, this.PictureVideoPosition.Height);

	     //See manual for additional filters, simple vu-meters will work
         m_audioAPI.DisplayVUMeter.Create(0, IntPtr.Zero);

         //Create graphical vu-meters
         m_hWndVuMeterLeft = CreateVuMeter(this.labelLeft, AudioDjStudioApi.enumGraphicBarOrientations.GRAPHIC_BAR_ORIENTATION_UP);
         // Both meters use upward orientation; they differ only in the placeholder label that sets
         // their position and size.
         m_hWndVuMeterRight = CreateVuMeter(this.labelRight, AudioDjStudioApi.enumGraphicBarOrientations.GRAPHIC_BAR_ORIENTATION_UP);

         
	     //Init event management trough callback functions
         addrCallbackForPlayersEvents = new AudioDjStudioApi.CallbackForPlayersEvents(PlayerCallback);
         m_audioAPI.CallbackForPlayersEventsSet(addrCallbackForPlayersEvents);

         addrCallbackForDownloaderEvents = new AudioDjStudioApi.CallbackForDownloaderEvents(DownloaderCallback);
         m_audioAPI.CallbackForDownloaderEventsSet(addrCallbackForDownloaderEvents);

         addrCallbackForYoutubeEvents = new AudioDjStudioApi.CallbackForYoutubeEvents(YoutubeCallback);
         m_audioAPI.CallbackForYoutubeEventsSet(addrCallbackForYoutubeEvents);

	     // Init
         m_bConnecting = false;

         // Start sample
         TextInfo.Text = ">>> Connecting to Youtube... <<<";
          // A failure here is reported at once and the method stops. No timer is armed, so the
          // stream type list stays empty and disabled and the download button stays off.
          if (m_audioAPI.Youtube.VideoSearchByID(m_strVideoId) != AudioDjStudioApi.enumErrorCodes.ERROR_CODE_OK) {
            MessageBox.Show("Cannot perform the operation, check your Internet connection");
            return;
          }


        }


        
        /// <summary>
        /// Fires when TimerSearchDone_Tick selects the first stream type and whenever the user
        /// picks another one. Each case asks how many streams of that type exist and fills
        /// ComboStream with one line per stream, its fields joined by " - ".
        /// </summary>
        private void ComboStreamType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
          // Starts at 0, so if the count call leaves it unchanged the type is treated as having no
          // streams.
          int nGetCount = 0;
          string strItem;

          // The cases follow the order in which TimerSearchDone_Tick adds the items: 0 muxed, 1
          // video only, 2 audio only.
          switch(ComboStreamType.SelectedIndex) {
          case 0://Muxed
               //Total streams available for selecting
                m_audioAPI.Youtube.VideoSearchByIDStreamCountGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_MUXED, ref nGetCount);
                // With a count of zero or less, the list is disabled and holds a single "Not
                // available" entry with no selection.
                if (nGetCount <= 0)
                {
                    ComboStream.Enabled = false;
                    ComboStream.Items.Clear();
		            ComboStream.Items.Add("Not available");
		            return;
                }
                //
                ComboStream.Items.Clear();
                //
                for (int i = 0; i < nGetCount; i++)
                {
                    // Each line is built from several info queries for stream i. For muxed streams
                    // the order is resolution, format name, duration in ms, audio kbit, sample
                    // rate, megabytes and audio codec.
                    strItem = m_audioAPI.Youtube.VideoSearchByIDStreamInfoGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_MUXED, i, AudioDjStudioApi.enumYoutubeStreamInfo.YOUTUBE_STREAM_VIDEO_RESOLUTION);
                    strItem = strItem + " - " + m_audioAPI.Youtube.VideoSearchByIDStreamInfoGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_MUXED, i, AudioDjStudioApi.enumYoutubeStreamInfo.YOUTUBE_STREAM_VIDEO_FORMAT_NAME);
                    strItem = strItem + " - " + m_audioAPI.Youtube.VideoSearchByIDStreamInfoGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_MUXED, i, AudioDjStudioApi.enumYoutubeStreamInfo.YOUTUBE_STREAM_DURATION_MS);
                    strItem = strItem + " - " + m_audioAPI.Youtube.VideoSearchByIDStreamInfoGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_MUXED, i, AudioDjStudioApi.enumYoutubeStreamInfo.YOUTUBE_STREAM_AUDIO_KBITSPEC);
                    strItem = strItem + " - " + m_audioAPI.Youtube.VideoSearchByIDStreamInfoGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_MUXED, i, AudioDjStudioApi.enumYoutubeStreamInfo.YOUTUBE_STREAM_AUDIO_SAMPLE_RATE_HZ);
                    strItem = strItem + " - " + m_audioAPI.Youtube.VideoSearchByIDStreamInfoGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_MUXED, i, AudioDjStudioApi.enumYoutubeStreamInfo.YOUTUBE_STREAM_MEGABYTE_SPEC);
                    strItem = strItem + " - " + m_audioAPI.Youtube.VideoSearchByIDStreamInfoGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_MUXED, i, AudioDjStudioApi.enumYoutubeStreamInfo.YOUTUBE_STREAM_AUDIO_CODEC);
		            ComboStream.Items.Add(strItem);
		        }
                ComboStream.Enabled = true;
		        // Selecting the first entry makes stream 0 the default; ComboStream.SelectedIndex
		        // is what the download later passes as the stream index.
		        ComboStream.SelectedIndex = 0; //Force the first selection
                break;
            case 1://Video only
               //Total streams available for selecting
                m_audioAPI.Youtube.VideoSearchByIDStreamCountGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_VIDEO, ref nGetCount);
                if (nGetCount <= 0)
                {
                    ComboStream.Enabled = false;
                    ComboStream.Items.Clear();
		            ComboStream.Items.Add("Not available");
		            return;
                }
                //
                ComboStream.Items.Clear();
                //
                for (int i = 0; i < nGetCount; i++)
                {
                    // Video-only lines use the same fields as muxed ones, minus the audio codec.
                    strItem = m_audioAPI.Youtube.VideoSearchByIDStreamInfoGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_VIDEO, i, AudioDjStudioApi.enumYoutubeStreamInfo.YOUTUBE_STREAM_VIDEO_RESOLUTION);
                    strItem = strItem + " - " + m_audioAPI.Youtube.VideoSearchByIDStreamInfoGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_VIDEO, i, AudioDjStudioApi.enumYoutubeStreamInfo.YOUTUBE_STREAM_VIDEO_FORMAT_NAME);
                    strItem = strItem + " - " + m_audioAPI.Youtube.VideoSearchByIDStreamInfoGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_VIDEO, i, AudioDjStudioApi.enumYoutubeStreamInfo.YOUTUBE_STREAM_DURATION_MS);
                    strItem = strItem + " - " + m_audioAPI.Youtube.VideoSearchByIDStreamInfoGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_VIDEO, i, AudioDjStudioApi.enumYoutubeStreamInfo.YOUTUBE_STREAM_AUDIO_KBITSPEC);
                    strItem = strItem + " - " + m_audioAPI.Youtube.VideoSearchByIDStreamInfoGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_VIDEO, i, AudioDjStudioApi.enumYoutubeStreamInfo.YOUTUBE_STREAM_AUDIO_SAMPLE_RATE_HZ);
                    strItem = strItem + " - " + m_audioAPI.Youtube.VideoSearchByIDStreamInfoGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_VIDEO, i, AudioDjStudioApi.enumYoutubeStreamInfo.YOUTUBE_STREAM_MEGABYTE_SPEC);
		            ComboStream.Items.Add(strItem);
		        }
                ComboStream.Enabled = true;
		        ComboStream.SelectedIndex = 0; //Force the first selection
                break;
            case 2://Audio only
               //Total streams available for selecting
                m_audioAPI.Youtube.VideoSearchByIDStreamCountGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_AUDIO, ref nGetCount);
                if (nGetCount <= 0)
                {
                    ComboStream.Enabled = false;
                    ComboStream.Items.Clear();
		            ComboStream.Items.Add("Not available");
		            return;
                }
                //
                ComboStream.Items.Clear();
                //
                for (int i = 0; i < nGetCount; i++)
                {
                    // Audio-only lines start with the codec and end with the bit depth, and leave
                    // out resolution, duration and size.
                    strItem = m_audioAPI.Youtube.VideoSearchByIDStreamInfoGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_AUDIO, i, AudioDjStudioApi.enumYoutubeStreamInfo.YOUTUBE_STREAM_AUDIO_CODEC);
                    strItem = strItem + " - " + m_audioAPI.Youtube.VideoSearchByIDStreamInfoGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_AUDIO, i, AudioDjStudioApi.enumYoutubeStreamInfo.YOUTUBE_STREAM_VIDEO_FORMAT_NAME);
                    strItem = strItem + " - " + m_audioAPI.Youtube.VideoSearchByIDStreamInfoGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_AUDIO, i, AudioDjStudioApi.enumYoutubeStreamInfo.YOUTUBE_STREAM_AUDIO_SAMPLE_RATE_HZ);
                    strItem = strItem + " - " + m_audioAPI.Youtube.VideoSearchByIDStreamInfoGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_AUDIO, i, AudioDjStudioApi.enumYoutubeStreamInfo.YOUTUBE_STREAM_AUDIO_KBITSPEC);
                    strItem = strItem + " - " + m_audioAPI.Youtube.VideoSearchByIDStreamInfoGet(AudioDjStudioApi.enumYoutubeStreamType.YOUTUBE_STREAM_AUDIO, i, AudioDjStudioApi.enumYoutubeStreamInfo.YOUTUBE_STREAM_AUDIO_NBITS);
		            ComboStream.Items.Add(strItem);
		        }
                ComboStream.Enabled = true;
		        ComboStream.SelectedIndex = 0; //Force the first selection
                break;
            // Any other index, including -1 when the list has no selection, leaves ComboStream
            // unchanged.
            default:
            	return;
            }

        }



	    /// <summary>
	    /// Starts a download of the selected stream directly into player 0. The button is disabled
	    /// first, so a second click cannot start another session while this one is being set up.
	    /// </summary>
	    private void CommandDownloadAndPlay_Click(System.Object sender, System.EventArgs e) {
		AudioDjStudioApi.enumErrorCodes nResult;
		
		//Download the selected stream
		CommandDownloadAndPlay.Enabled = false;
		
		// Unloads whatever player 0 currently holds before a new stream is loaded into it.
		m_audioAPI.CloseSound(0);
		
		LabelStatus.Text = "Status: >>> Connecting to Youtube... <<<";
		
		// Indexes 0 and 1 (muxed and video only) are played as video, and anything else as audio.
		// CommandPlay_Click, CommandPausePlayback_Click and CommandStopPlayback_Click branch on
		// this value.
		if (ComboStreamType.SelectedIndex == 0 || ComboStreamType.SelectedIndex == 1) {
			m_nMediaType = AudioDjStudioApi.enumMediaTypes.MEDIA_TYPE_VIDEO;
		}
		else {
			m_nMediaType = AudioDjStudioApi.enumMediaTypes.MEDIA_TYPE_AUDIO;
		}
		
        // The stream type index is cast straight to enumYoutubeStreamType, so the order of items
        // in ComboStreamType decides which type is requested. ComboStream.SelectedIndex picks the
        // stream within that type, and the new session id comes back in m_nSessionUniqueId.
        nResult = m_audioAPI.Youtube.VideoSearchByIDDownloadStreamToPlayer(0, m_nMediaType, (AudioDjStudioApi.enumYoutubeStreamType)ComboStreamType.SelectedIndex, ComboStream.SelectedIndex, ref m_nSessionUniqueId);
		if (nResult != AudioDjStudioApi.enumErrorCodes.ERROR_CODE_OK)
		{
			// On failure the download button is enabled again, so the user can retry.
			CommandDownloadAndPlay.Enabled = true;
			MessageBox.Show("Download session failed due to error " + nResult.ToString());
			return;
		}
		
		// After a successful start the playback buttons are disabled. Setting m_bConnecting keeps
		// Timer1_Tick from enabling them until PlayerCallback or a failing DownloaderCallback
		// event clears it.
		CommandPlay.Enabled = false;
		CommandPausePlayback.Enabled = false;
		CommandStopPlayback.Enabled = false;
		m_bConnecting = true;
	}



    private void CommandAbort_Click(System.Object sender, System.EventArgs e)
    {
        // Uses the id saved by the last successful download start. No controls are changed here;
        // DownloaderCallback's end-of-session cases disable Abort again.
        m_audioAPI.Youtube.VideoSearchByIDDownloadStop(m_nSessionUniqueId);
    }



	    /// <summary>
	    /// Video media goes through the video player and returns early; everything else plays
	    /// through the sound call on player 0.
	    /// </summary>
	    private void CommandPlay_Click(System.Object sender, System.EventArgs e) {
		if (m_nMediaType == AudioDjStudioApi.enumMediaTypes.MEDIA_TYPE_VIDEO) {
			m_audioAPI.DisplayVideoPlayer.Play(0);
			return;
		}

        m_audioAPI.PlaySound(0);
        }


	    /// <summary>
	    /// Same routing as CommandPlay_Click, pausing player 0.
	    /// </summary>
	    private void CommandPausePlayback_Click(System.Object sender, System.EventArgs e) {
		if (m_nMediaType == AudioDjStudioApi.enumMediaTypes.MEDIA_TYPE_VIDEO) {
			m_audioAPI.DisplayVideoPlayer.Pause(0);
			return;
		}

        m_audioAPI.PauseSound(0);
        }


	    /// <summary>
	    /// Same routing as CommandPlay_Click, stopping player 0.
	    /// </summary>
	    private void CommandStopPlayback_Click(System.Object sender, System.EventArgs e) {
		if (m_nMediaType == AudioDjStudioApi.enumMediaTypes.MEDIA_TYPE_VIDEO) { 
			m_audioAPI.DisplayVideoPlayer.Stop(0);
			return;
		}

        m_audioAPI.StopSound(0);
        }



	    /// <summary>
	    /// Polls player 0 on every Timer1 tick. Timer1 is enabled from the start, and since no
	    /// interval is set it runs at the WinForms default of 100 ms.
	    /// </summary>
	    private void Timer1_Tick(System.Object sender, System.EventArgs e) {
		AudioDjStudioApi.enumPlayerStatus nStatus;

        nStatus = m_audioAPI.GetPlayerStatus(0);

		// While a download is connecting, the buttons set by CommandDownloadAndPlay_Click are kept
		// and the status label is not updated either.
		if (m_bConnecting) return;

		// Any status other than uninitialized enables all three playback buttons, which also
		// undoes the disabling done by the end-of-stream event.
		if (nStatus == AudioDjStudioApi.enumPlayerStatus.PLAYER_STATUS_UNINITIALIZED) {
			CommandPlay.Enabled = false;
			CommandPausePlayback.Enabled = false;
			CommandStopPlayback.Enabled = false;
		}
		else {
			CommandPlay.Enabled = true;
			CommandPausePlayback.Enabled = true;
			CommandStopPlayback.Enabled = true;
		}
		
		//
		if (nStatus == AudioDjStudioApi.enumPlayerStatus.PLAYER_STATUS_PLAYING) {
			// A status not named in this chain leaves the label showing its previous text.
			LabelPlayerStatus.Text = "Player status: Playing...";
		}
		else if (nStatus == AudioDjStudioApi.enumPlayerStatus.PLAYER_STATUS_UNINITIALIZED) {
			LabelPlayerStatus.Text = "Player status: No sound loaded";
		}
		else if (nStatus == AudioDjStudioApi.enumPlayerStatus.PLAYER_STATUS_STOPPED) {
			LabelPlayerStatus.Text = "Player status: Stopped";
		}
		else if (nStatus == AudioDjStudioApi.enumPlayerStatus.PLAYER_STATUS_PAUSED) {
			LabelPlayerStatus.Text = "Player status: Paused";
		}
		else if (nStatus == AudioDjStudioApi.enumPlayerStatus.PLAYER_STATUS_BUFFERING) {
			LabelPlayerStatus.Text = "Player status: Buffering...";
		}
		

	}



    ///*************************************
    /// <summary>
    /// End of process for searching video id
    /// </summary>
    /// <remarks>
    /// Event called when the search process is complete
    /// </remarks>
    /// <returns>Nothing</returns>
    /// ***
	private void TimerSearchDone_Tick(System.Object sender, System.EventArgs e) {
        // The timer is turned off first, so this handler runs once per search result even though
        // the timer repeats every 50 ms. Further down, each literal backslash-n pair in the
        // description is turned into a line break: a description holding a, a real backslash, n
        // and b shows as two lines.
        TimerSearchDone.Enabled = false;
  		  
        //Check search results
        if (m_nResultLast != AudioDjStudioApi.enumErrorCodes.ERROR_CODE_OK) {
           // On a failed search the info box is cleared, and the stream type list and download
           // button are left as they are. The unable-to-open-query error is shown with its code;
           // every other error is reported as an unavailable video.
           TextInfo.Text = "";
           //
           if (m_nResultLast != AudioDjStudioApi.enumErrorCodes.ERROR_CODE_YOUTUBE_SEARCH_UNABLE_TO_OPEN_QUERY_INSTANCE)
           {
                MessageBox.Show("Video not available on Youtube");
           }
           else
           {
                MessageBox.Show("Cannot retrieve requested info from Youtube due to error " + m_nResultLast.ToString());
           }
           //Restore default value
           m_nResultLast = AudioDjStudioApi.enumErrorCodes.ERROR_CODE_OK;
           return;
  	    }
  	    
  	    //Video exists
  	    
        //Reset selection box
        ComboStreamType.Items.Clear();

  	    //Get some detailed info about the Youtube video
  	    string strDescription = m_audioAPI.Youtube.VideoSearchByIDInfoGet(AudioDjStudioApi.enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_DESCRIPTION);
  	    //
  	    //Complete description after encoding conversion
  	    strDescription = strDescription.Replace(@"\n", Environment.NewLine);
  	    //
  	    TextInfo.Text = ""; 
  	    //

  	    //INSPECT IF CODECS ARE AVAILABLE FOR DOWNLOADING THE VIDEO
		string strCodecsAndVideoUrlAvailable = m_audioAPI.Youtube.VideoSearchByIDInfoGet(AudioDjStudioApi.enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_DOWNLOAD_AUTHORIZED);
		//
		if (strCodecsAndVideoUrlAvailable == "False")
        {
			// Download availability is read as text and compared exactly. "False" puts the failure
			// reason at the top of the info, "True" enables downloading further down, and any
			// other value does neither.
			TextInfo.Text += "Audio and video streams are not available for download because:\r\n";
            TextInfo.Text += "    " + m_audioAPI.Youtube.VideoSearchByIDInfoGet(AudioDjStudioApi.enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_DOWNLOAD_AUTHORIZED_FAILURE) + "\r\n\r\n";
		}
  	
  	    //
  	    TextInfo.Text += "TITLE: " + m_audioAPI.Youtube.VideoSearchByIDInfoGet(AudioDjStudioApi.enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_TITLE) + "\r\n";  	    
  	    //
  	    TextInfo.Text += "AUTHOR: " + m_audioAPI.Youtube.VideoSearchByIDInfoGet(AudioDjStudioApi.enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_AUTHOR) + "\r\n";
  	    //
  	    TextInfo.Text += "YOUTUBE URL: " + m_audioAPI.Youtube.VideoSearchByIDInfoGet(AudioDjStudioApi.enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_URL) + "\r\n";
  	    //
  	    TextInfo.Text += "YOUTUBE ID: " + m_audioAPI.Youtube.VideoSearchByIDInfoGet(AudioDjStudioApi.enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_ID) + "\r\n";
  	    //
  	    TextInfo.Text += "CHANNEL ID: " + m_audioAPI.Youtube.VideoSearchByIDInfoGet(AudioDjStudioApi.enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_CHANNEL_ID) + "\r\n";
  	    //
  	    TextInfo.Text += "CHANNEL TITLE: " + m_audioAPI.Youtube.VideoSearchByIDInfoGet(AudioDjStudioApi.enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_CHANNEL_TITLE) + "\r\n";
  	    //
  	    TextInfo.Text += "DURATION: " + m_audioAPI.Youtube.VideoSearchByIDInfoGet(AudioDjStudioApi.enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_DURATION_MS) + "\r\n";
  	    //
  	    TextInfo.Text += "VIEWS: " + m_audioAPI.Youtube.VideoSearchByIDInfoGet(AudioDjStudioApi.enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_VIEWS_ON_SITE) + "\r\n";
  	    //
  	    TextInfo.Text += "LIKES: " + m_audioAPI.Youtube.VideoSearchByIDInfoGet(AudioDjStudioApi.enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_LIKES_ON_SITE) + "\r\n";
  	    //
  	    TextInfo.Text += "COMMENTS: " + m_audioAPI.Youtube.VideoSearchByIDInfoGet(AudioDjStudioApi.enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_COMMENTS_ON_SITE) + "\r\n\r\n";
  	    //
  	    TextInfo.Text += "DESCRIPTION: " + strDescription + "\r\n\r\n";
  	    //
  	    TextInfo.Text += "TAGS: " + m_audioAPI.Youtube.VideoSearchByIDInfoGet(AudioDjStudioApi.enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_TAGS) + "\r\n";
        //

        //////////////
        //LOAD THE THUMBNAIL
        //////////////

        //Get the pathname of the thumbnail in a temporary folder
  	    string strThumbnailPathname = m_audioAPI.Youtube.VideoSearchByIDThumbnailGet(AudioDjStudioApi.enumYoutubeVideoSearchByIdInfo.YOUTUBE_VIDEO_THUMBNAIL_PATH_THUMB);

        //Open this image
        Bitmap bitmap;
        // Shows the thumbnail file whose path the search returned, stretched to Picture1's 230 by
        // 129 box.
        bitmap = new Bitmap(strThumbnailPathname);
        Picture1.Image = bitmap;

        //INSPECT IF CODECS ARE AVAILABLE FOR DOWNLOADING THE VIDEO
        if (strCodecsAndVideoUrlAvailable == "True")
        {
             //AUTHORIZED VIDEO FORMATS
             ComboStreamType.Enabled = true;
             // The item order must stay muxed, video only, audio only, because
             // ComboStreamType_SelectedIndexChanged switches on these indexes and
             // CommandDownloadAndPlay_Click casts them to the stream type.
             ComboStreamType.Items.Add("Muxed (Video+audio)");
             ComboStreamType.Items.Add("Video only");
             ComboStreamType.Items.Add("Audio only");
             // Selecting index 0 raises SelectedIndexChanged, which fills ComboStream with the
             // muxed streams before the download button is enabled.
             ComboStreamType.SelectedIndex = 0;

             //You are allowed to download the video
             CommandDownloadAndPlay.Enabled = true;
        }
	}


    /// <summary>
    /// Unloads player 0, disposes the API object and then closes the form. The object is disposed
    /// before Close, so nothing that runs during closing should call m_audioAPI.
    /// </summary>
    private void CommandClose_Click(System.Object sender, System.EventArgs e)
    {
		m_audioAPI.CloseSound(0);
		m_audioAPI.Dispose();
		this.Close();
    }

  

    }
}
