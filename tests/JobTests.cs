using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace WindowsApplication1.Tests
{
    /// <summary>One test a job of ../shared/JOBS.md, through Form1 and Dialog on the stand-in.</summary>
    public class JobTests
    {
        [Fact]
        public void InitSystemOpensTheVideoWindowAndFillsTheControls()
        {
            var form = Ui.Init();
            try
            {
                var values = Ui.Values();
                var video = Ui.Video(form);
                Assert.True(video.Visible);
                Assert.Equal(new Size(values.ReturnCropWidth, values.ReturnCropHeight), video.ClientSize);
                Assert.Equal(form.Location.X + form.Width + 2, video.Location.X);
                Assert.Equal(values.ReturnColorLevel, (int)Ui.Get<NumericUpDown>(form, "ColorUpDown").Value);
                Assert.Equal(values.ReturnCameraSharpness, (int)Ui.Get<NumericUpDown>(form, "numericUpDownLiveSharpness").Value);
                Assert.Equal(values.ReturnImageSharpness, (int)Ui.Get<NumericUpDown>(form, "numericUpDownCaptureSharpness").Value);
                Assert.Equal(values.ReturnLiveIrisLevel, Ui.Get<ScrollBar>(form, "hScrollBarSetLiveBrightness").Value);
                Assert.Equal(values.ReturnZoomArray.ToString(), Ui.Get<TextBox>(form, "txtZoomPos").Text);
                Assert.False(Ui.Get<Button>(form, "btnInitSystem").Enabled);
                Assert.True(Ui.Get<Button>(form, "btnCloseCard").Enabled);
            }
            finally { Ui.Quit(form); }
        }
    }
}
