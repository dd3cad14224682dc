/*
 * Tests the player window, which shows one video found by id, lists its streams by type, downloads
 * a chosen stream into a player and plays it. The window is opened either directly, by setting
 * m_strVideoId before Show in Open, or from the main and channel windows through OnDialog. The
 * by-id search, the download and playback all answer after the click has returned, so each test
 * polls the status labels and combos with WaitFor while messages are pumped. The VU meters are
 * read by reflection. One test builds its own catalogue with CatalogWrite, while the rest use the
 * sample catalogue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace YoutubeSearch.Tests
{
    public class FormPlayerTests : FormTest
    {
        /// <summary>
        /// Returns only once the info text holds a TITLE line, which can appear only after the
        /// by-id search has raised its event from the worker thread.
        /// </summary>
        private FormPlayer Open(string strVideoId)
        {
            FormPlayer player = new FormPlayer();
            player.m_strVideoId = strVideoId;
            player.Show();
            WaitFor(() => player.TextInfo.Text.Contains("TITLE: "));
            return player;
        }

        /// <summary>
        /// Downloads the selected stream of that type, and returns each download status shown
        /// </summary>
        private List<string> Download(FormPlayer player, int nStreamType, int nStream = 0)
        {
            // Stream type indexes follow the combo's items: 0 is muxed, 1 is video only and 2 is
            // audio only.
            player.ComboStreamType.SelectedIndex = nStreamType;
            player.ComboStream.SelectedIndex = nStream;
            List<string> statuses = new List<string>();
            player.CommandDownloadAndPlay.PerformClick();
            // The condition samples the status at every pump and adds it only when it differs from
            // the last one kept, so the list has no repeats in a row. The wait ends when the
            // download button is enabled again.
            WaitFor(() =>
            {
                if (statuses.LastOrDefault() != player.LabelStatus.Text)
                    statuses.Add(player.LabelStatus.Text);
                return player.CommandDownloadAndPlay.Enabled;
            });
            return statuses;
        }

        /// <summary>
        /// Values of the left and right VU meters that the player drew into its frame
        /// </summary>
        private static int[] Meters(FormPlayer player)
        {
            // Bars are found by type name and their public m_nValue field is read by reflection,
            // in the order they sit in Frame1.Controls.
            return player.Frame1.Controls.Cast<Control>().Where(c => c.GetType().Name == "GraphicBar")
                .Select(c => (int)c.GetType().GetField("m_nValue").GetValue(c)).ToArray();
        }

        [Fact]
        public void OpenFromSearch_ShowsTheVideoAndItsStreams()
        {
            FormMain main = Start();
            Search(main, "rain");
            WaitFor(() => main.CommandPlay.Visible);

            OnDialog<FormPlayer>(main.CommandPlay, player =>
            {
                WaitFor(() => player.ComboStreamType.Enabled);
                Assert.Equal("TITLE: Rain on the forest\r\nAUTHOR: Nature Sounds\r\nYOUTUBE URL: https://www.youtube.com/watch?v=rainForest01\r\n"
                    + "YOUTUBE ID: rainForest01\r\nCHANNEL ID: UCnatureSounds01\r\nCHANNEL TITLE: Nature Sounds\r\nDURATION: 4000\r\n"
                    + "VIEWS: 52310\r\nLIKES: 1210\r\nCOMMENTS: 88\r\n\r\nDESCRIPTION: Steady rain on the leaves." + Environment.NewLine
                    + "Recorded in April.\r\n\r\nTAGS: rain, forest, relax\r\n", player.TextInfo.Text);
                Assert.NotNull(player.Picture1.Image);
                Assert.Equal(new[] { "Muxed (Video+audio)", "Video only", "Audio only" }, player.ComboStreamType.Items.Cast<string>());
                // Muxed has a single stream here. Switching the type to audio only refills the
                // stream combo with that type's streams, each shown as its fields joined by " - ".
                Assert.Equal(new[] { "360p - wav - 4000 - 256 - 8000 - 0.12 - pcm" }, player.ComboStream.Items.Cast<string>());
                player.ComboStreamType.SelectedIndex = 2;
                Assert.Equal(new[] { "pcm - wav - 8000 - 64 - 8" }, player.ComboStream.Items.Cast<string>());
                Assert.True(player.CommandDownloadAndPlay.Enabled);
            });
        }

        [Fact]
        public void OpenFromChannelItems_ShowsTheVideoWithNoStreamOfAType()
        {
            FormMain main = Start();
            Search(main, "nature", true);
            WaitFor(() => main.CommandListChannelItems.Visible);

            OnDialog<FormChannelItems>(main.CommandListChannelItems, items =>
            {
                WaitFor(() => items.CommandPlay.Visible);
                // Picks the channel's second video, so the player opens on "Birds at dawn in the
                // forest" rather than the first one.
                items.ComboResults.SelectedIndex = 1;
                OnDialog<FormPlayer>(items.CommandPlay, player =>
                {
                    WaitFor(() => player.ComboStreamType.Enabled);
                    Assert.StartsWith("TITLE: Birds at dawn in the forest\r\n", player.TextInfo.Text);
                    player.ComboStreamType.SelectedIndex = 1;
                    // A type with no stream leaves one placeholder item and a disabled combo.
                    Assert.Equal(new[] { "Not available" }, player.ComboStream.Items.Cast<string>());
                    Assert.False(player.ComboStream.Enabled);
                });
            });
        }

        [Fact]
        public void RefusedVideo_ShowsWhyAndKeepsDownloadOff()
        {
            // This video is opened by id alone. Its refusal text leads the info text, indented by
            // four spaces, and downloading stays off.
            FormPlayer player = Open("pianoChord04");

            Assert.StartsWith("Audio and video streams are not available for download because:\r\n"
                + "    The owner has disabled downloads of this video\r\n\r\nTITLE: Piano chords explained\r\n", player.TextInfo.Text);
            Assert.False(player.CommandDownloadAndPlay.Enabled);
            Assert.Empty(player.ComboStreamType.Items);
        }

        [Fact]
        public void Download_LoadsTheStreamIntoThePlayer()
        {
            FormPlayer player = Open("rainForest01");
            WaitFor(() => player.CommandDownloadAndPlay.Enabled);

            // Type 0 is muxed, and nStream keeps its default of 0, the first stream.
            List<string> statuses = Download(player, 0);

            // The connecting text comes first and completion comes last. The 50% status is one of
            // the samples taken on the way.
            Assert.Equal("Status: >>> Connecting to Youtube... <<<", statuses[0]);
            Assert.Contains("Status: Downloading... 50%", statuses);
            Assert.Equal("Status: Download session completed and stream loaded into the player", statuses.Last());
            // Loading does not start playback: the player waits stopped for the Play button.
            WaitFor(() => player.LabelPlayerStatus.Text == "Player status: Stopped");
            Assert.True(player.CommandPlay.Enabled && player.CommandPausePlayback.Enabled && player.CommandStopPlayback.Enabled);
        }

        [Fact]
        public void Abort_StopsTheDownload()
        {
            FormPlayer player = Open("rainForest01");
            WaitFor(() => player.CommandDownloadAndPlay.Enabled);
            // Clicked directly rather than through Download, because the test must act while the
            // session is still running; an enabled Abort marks that state.
            player.CommandDownloadAndPlay.PerformClick();
            WaitFor(() => player.CommandAbort.Enabled);

            player.CommandAbort.PerformClick();
            WaitFor(() => player.CommandDownloadAndPlay.Enabled);

            Assert.Equal("Status: Download session stopped by the user", player.LabelStatus.Text);
            // Pumps for 300 ms to show that an aborted session loads no sound, even a little
            // later.
            Pump(300);
            Assert.Equal("Player status: No sound loaded", player.LabelPlayerStatus.Text);
        }

        [Fact]
        public void PlayPauseStop_DriveThePlayerAndTheMeters()
        {
            FormPlayer player = Open("rainForest01");
            WaitFor(() => player.CommandDownloadAndPlay.Enabled);
            Download(player, 0);

            player.CommandPlay.PerformClick();
            WaitFor(() => player.LabelPlayerStatus.Text == "Player status: Playing...");
            // Playing must give two meters, both above zero.
            WaitFor(() => Meters(player).Length == 2 && Meters(player).All(v => v > 0));

            player.CommandPausePlayback.PerformClick();
            WaitFor(() => player.LabelPlayerStatus.Text == "Player status: Paused");
            player.CommandPlay.PerformClick();
            WaitFor(() => player.LabelPlayerStatus.Text == "Player status: Playing...");
            player.CommandStopPlayback.PerformClick();
            WaitFor(() => player.LabelPlayerStatus.Text == "Player status: Stopped");
            WaitFor(() => Meters(player).All(v => v == 0));

            // Played from the start, the four seconds of the stream end by themselves
            player.CommandPlay.PerformClick();
            WaitFor(() => player.LabelPlayerStatus.Text == "Player status: Playing...");
            // The stream lasts 4000 ms. It is still playing at 3 s, and the 3-second wait that
            // follows requires it to stop before about 6 s.
            Pump(3000);
            Assert.Equal("Player status: Playing...", player.LabelPlayerStatus.Text);
            WaitFor(() => player.LabelPlayerStatus.Text == "Player status: Stopped", 3);
        }

        [Fact]
        public void Close_DuringSearchDownloadOrPlayback_KeepsTheProgramUp()
        {
            // Closed right after Show, before any message is pumped, so any search the window
            // started answers after it is gone.
            FormChannelItems items = new FormChannelItems();
            items.m_strChannelId = "UCnatureSounds01";
            items.Show();
            items.Close();

            FormPlayer downloading = Open("rainForest01");
            WaitFor(() => downloading.CommandDownloadAndPlay.Enabled);
            downloading.CommandDownloadAndPlay.PerformClick();
            WaitFor(() => downloading.CommandAbort.Enabled);
            // Closed while its download runs, since Abort was enabled.
            ButtonGet(downloading, "CommandClose").PerformClick();

            FormPlayer playing = Open("rainForest01");
            WaitFor(() => playing.CommandDownloadAndPlay.Enabled);
            // Type 2 is audio only. This window is closed during playback.
            Download(playing, 2);
            playing.CommandPlay.PerformClick();
            WaitFor(() => playing.LabelPlayerStatus.Text == "Player status: Playing...");
            playing.Close();

            // Leaves 2.5 s for late events. Pump rethrows any exception raised in a form's
            // handler, and no message box may appear.
            Pump(2500);
            Assert.True(downloading.IsDisposed && playing.IsDisposed);
            Assert.Empty(m_messages);
        }

        [Fact]
        public void UnknownVideo_TellsItIsNotAvailable()
        {
            FormPlayer player = new FormPlayer();
            // No catalogue video has this id, so the search reports it as not found.
            player.m_strVideoId = "noSuchVideo";
            player.Show();
            WaitFor(() => m_messages.Count == 1);

            Assert.Equal("Video not available on Youtube", m_messages[0]);
            Assert.Equal("", player.TextInfo.Text);
            Assert.False(player.ComboStreamType.Enabled);
        }

        [Fact]
        public void DownloadOfABadStream_TellsWhy()
        {
            // Fields are written split by |, which CatalogWrite turns into tabs. The video reuses
            // the sample thumbnail and has two audio streams: the first names a text file and the
            // second a file that is never created.
            string strFolder = CatalogWrite(
                "video|badStream001|UCnone|Bad streams|1000|0|0|0||" + Path.Combine(SampleCatalog, "thumbnails/rain.png") + "||",
                "stream|badStream001|audio||wav|pcm|64|8000|8|notes.txt",
                "stream|badStream001|audio||wav|pcm|64|8000|8|missing.wav");
            // Gives the first stream a file that exists, in the new catalogue's folder, but holds
            // no sound.
            File.WriteAllText(Path.Combine(strFolder, "notes.txt"), "not a sound");
            FormPlayer player = Open("badStream001");
            WaitFor(() => player.CommandDownloadAndPlay.Enabled);

            // Stream 0 downloads but is not recognized as sound. Stream 1 fails, and only the
            // start of that message is checked, not the error code.
            Assert.Equal("Status: Download session completed but the file format is not recognized by the player", Download(player, 2, 0).Last());
            Assert.StartsWith("Status: Download session failed with error code ", Download(player, 2, 1).Last());
            // Neither stream leaves a sound loaded in the player.
            WaitFor(() => player.LabelPlayerStatus.Text == "Player status: No sound loaded");
        }
    }
}
