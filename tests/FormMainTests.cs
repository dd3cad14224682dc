using System;
using System.Linq;
using Xunit;

namespace YoutubeSearch.Tests
{
    public class FormMainTests : FormTest
    {
        private FormMain Start()
        {
            FormMain form = new FormMain();
            form.Show();
            return form;
        }

        [Fact]
        public void Start_ShowsTheSearchWindowWithNothingFound()
        {
            FormMain form = Start();

            Assert.Equal("Youtube video search", form.Text);
            Assert.Equal("Nothing to display", form.TextInfo.Text);
            Assert.False(form.ComboResults.Enabled);
            Assert.True(form.CommandSearchVideos.Visible && form.CommandSearchChannels.Visible);
        }
    }
}
