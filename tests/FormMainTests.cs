/*
 * Tests the main search window through its controls against the sample catalogue that FormTest
 * points YOUTUBE_CATALOG at. Each test opens the window with Start, fills the box and clicks a
 * search button through Search, then uses WaitFor to pump messages until the result shows. The
 * stub answers on a worker thread after the click has returned. FormTest reads the text of each
 * message box into m_messages and closes it, so tests assert on that list.
 */
using System;
using System.Linq;
using Xunit;

namespace YoutubeSearch.Tests
{
    public class FormMainTests : FormTest
    {
        [Fact]
        public void Start_ShowsTheSearchWindowWithNothingFound()
        {
            FormMain form = Start();

            Assert.Equal("Youtube video search", form.Text);
            Assert.Equal("Nothing to display", form.TextInfo.Text);
            Assert.False(form.ComboResults.Enabled);
            Assert.True(form.CommandSearchVideos.Visible && form.CommandSearchChannels.Visible);
        }

        [Fact]
        public void SearchVideos_ListsMatchingTitlesAndShowsTheSelectedOne()
        {
            FormMain form = Start();
            Search(form, "forest");
            // The click returns before the search has run, so the results are there only once the
            // combo is enabled.
            WaitFor(() => form.ComboResults.Enabled);

            // Both titles contain "forest", and they come in catalogue order because the stub
            // filters the catalogue with FindAll.
            Assert.Equal(new[] { "Rain on the forest", "Birds at dawn in the forest" }, form.ComboResults.Items.Cast<string>());
            Assert.Equal(0, form.ComboResults.SelectedIndex);
            // DURATION reads 0:04 here, while the by-id search in FormPlayerTests gives 4000 for
            // the same video.
            Assert.Equal("TITLE: Rain on the forest\r\nYOUTUBE URL: https://www.youtube.com/watch?v=rainForest01\r\nYOUTUBE ID: rainForest01\r\n"
                + "CHANNEL ID: UCnatureSounds01\r\nAUTHOR: Nature Sounds\r\nDURATION: 0:04\r\n"
                + "DESCRIPTION: Steady rain on the leaves." + Environment.NewLine + "Recorded in April.\r\n", form.TextInfo.Text);
            Assert.NotNull(form.Picture1.Image);
            Assert.True(form.CommandPlay.Visible);
            Assert.False(form.CommandListChannelItems.Visible);

            form.ComboResults.SelectedIndex = 1;
            Assert.StartsWith("TITLE: Birds at dawn in the forest\r\n", form.TextInfo.Text);
        }

        [Fact]
        public void SearchChannels_MatchesWhateverTheCaseAndCountsTheVideos()
        {
            FormMain form = Start();
            // Upper case still finds "Piano Lessons", because the stub's match ignores case.
            Search(form, "PIANO", true);
            WaitFor(() => form.ComboResults.Enabled);

            Assert.Equal(new[] { "Piano Lessons" }, form.ComboResults.Items.Cast<string>());
            Assert.Equal("TITLE: Piano Lessons\r\nYOUTUBE URL: https://www.youtube.com/channel/UCpianoLessons02\r\nCHANNEL ID: UCpianoLessons02\r\n"
                + "VIDEOS COUNT: 2\r\nSUBSCRIBERS: 8700\r\nVIEWS COUNT: 412000\r\nDESCRIPTION: Piano lessons from the very first note.\r\n", form.TextInfo.Text);
            Assert.NotNull(form.Picture1.Image);
            Assert.True(form.CommandListChannelItems.Visible);
            Assert.False(form.CommandPlay.Visible);
        }

        [Fact]
        public void ListChannelItems_ShowsTheVideosOfTheSelectedChannel()
        {
            FormMain form = Start();
            Search(form, "nature", true);
            WaitFor(() => form.ComboResults.Enabled);

            bool bClosed = false;
            // OnDialog runs this body from a timer inside the modal window's loop, then closes the
            // window if it is still open.
            OnDialog<FormChannelItems>(form.CommandListChannelItems, items =>
            {
                WaitFor(() => items.CommandPlay.Visible);
                Assert.Equal(new[] { "Rain on the forest", "Birds at dawn in the forest" }, items.ComboResults.Items.Cast<string>());
                Assert.Equal("TITLE: Rain on the forest\r\nYOUTUBE URL: https://www.youtube.com/watch?v=rainForest01\r\nYOUTUBE ID: rainForest01\r\n"
                    + "AUTHOR: Nature Sounds\r\nDURATION: 0:04\r\n", items.TextInfo.Text);
                Assert.NotNull(items.Picture1.Image);

                ButtonGet(items, "CommandClose").PerformClick();
                // Read right after the click, because OnDialog would close the window anyway; this
                // proves that the window's own Close button hid it.
                bClosed = !items.Visible;
            });
            Assert.True(bClosed);
            Assert.Empty(m_messages);
        }

        [Fact]
        public void Search_WithNoMatchOrNoCatalogue_TellsNothingWasFound()
        {
            FormMain form = Start();
            Search(form, "no such words");
            WaitFor(() => m_messages.Count == 1);
            Assert.Equal("No item found", m_messages[0]);
            Assert.Equal("Nothing to display", form.TextInfo.Text);

            // With no lines, CatalogWrite points YOUTUBE_CATALOG at a new folder that has no
            // catalogue file.
            CatalogWrite();
            Search(form, "forest");
            WaitFor(() => m_messages.Count == 2);
            // Each search waits for its own message before the next one starts, so the count goes
            // to 2 and then 3 and the order in m_messages is fixed.
            Search(form, "nature", true);
            WaitFor(() => m_messages.Count == 3);
            Assert.Equal(new[] { "No matching video found on Youtube", "No matching channel found on Youtube" }, m_messages.Skip(1));
            Assert.Equal("Nothing to display", form.TextInfo.Text);
            Assert.False(form.ComboResults.Enabled);
        }
    }
}
