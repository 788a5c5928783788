/*
 * Checks edge rules of the same form through the Ui helpers, each test running its steps in a
 * callback given to Ui.WithInit. The rules cover display size limits by rotation, the double-click
 * centre after a rotation, flash level bounds and its label, the zoom reading cap, a second press
 * ignored during a motion, per-mode gains across reinit and Auto White, and refused captures.
 */
using System.Windows.Forms;
using Xunit;

namespace WindowsApplication1.Tests
{
    /// <summary>The rules that the jobs rest on, where a fault would hide.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Unrotated, a size above the limit is cut to 624 by 474 and one below is raised to 100 by
        /// 100. With the 90 degree rotation, 700 by 500 passes unchanged. The crop values read back
        /// afterwards show what was sent.
        /// </summary>
        [Theory]
        [InlineData("radioButton1", 700, 500, 624, 474)]
        [InlineData("radioButton1", 50, 60, 100, 100)]
        [InlineData("radioButton2", 700, 500, 700, 500)]
        public void DisplaySizesAreClampedOnlyUnrotated(string rotation, int width, int height, int sentWidth, int sentHeight)
        {
            Ui.WithInit(form =>
            {
                Ui.Click(form, rotation);
                Ui.Type(form, "txtHorzSize", width);
                Ui.Type(form, "txtVertSize", height);
                Ui.Click(form, "btnDisplayVideo");
                var values = Ui.Values();
                Assert.Equal(new[] { sentWidth, sentHeight }, new[] { values.ReturnCropWidth, values.ReturnCropHeight });
            });
        }

        [Fact]
        public void DoubleClickAfterARotationIsMeasuredFromTheRotatedCentre()
        {
            Ui.WithInit(form =>
            {
                // After the 90 degree rotation the window is 477 by 625, so integer halving puts
                // its centre at (238, 312), and a double click there sends a zero offset.
                Ui.Click(form, "radioButton2");
                var log = Ui.Log(() => Ui.Raise(Ui.Video(form), "OnMouseDoubleClick", Ui.Mouse(238, 312)));
                Assert.Equal(new[] { "VALCam_Control(304, 0, 0, 0, 0) = 1" }, log);
            });
        }

        [Fact]
        public void FlashLevelStaysWithin1To32AndZeroKeepsTheDistanceLabel()
        {
            Ui.WithInit(form =>
            {
                // At 32, IrisUp does not go past 32 and the label reads 18-20 feet. Scrolling to 0
                // leaves the label as it was. At 1, IrisDown stays at 1 and the label reads <3
                // inches.
                Ui.Click(form, "radioButtonFlashOn");
                Ui.Scroll(form, "hScrollBarFlashLevel", 32);
                Ui.Click(form, "IrisUp");
                Assert.Equal(32, Ui.Values().ReturnFlashIris);
                Assert.Equal("32 18-20 feet", Ui.Text(form, "FlashIris_textbox"));
                Ui.Scroll(form, "hScrollBarFlashLevel", 0);
                Assert.Equal("32 18-20 feet", Ui.Text(form, "FlashIris_textbox"));
                Ui.Scroll(form, "hScrollBarFlashLevel", 1);
                Ui.Click(form, "IrisDown");
                Assert.Equal(1, Ui.Values().ReturnFlashIris);
                Assert.Equal(1, Ui.Get<ScrollBar>(form, "hScrollBarFlashLevel").Value);
                Assert.Equal("1  <3 inches", Ui.Text(form, "FlashIris_textbox"));
            });
        }

        [Fact]
        public void ZoomReadingIsCappedBelowTheSliderMaximum()
        {
            Ui.WithInit(form =>
            {
                // The camera is set to 16512. After a zoom-in press, the slider and the box both
                // show the capped 16510, while Read Zoom shows the uncapped 16512.
                Ui.Type(form, "txtZoomPos", 16512);
                Ui.Click(form, "btnSetZoomPos");
                Ui.Press(form, "btnZoomIn", 10);
                Assert.Equal(16510, Ui.Get<ScrollBar>(form, "hScrollBarZoom").Value);
                Assert.Equal("16510", Ui.Text(form, "txtZoomPos"));
                Ui.Click(form, "btnReadZoom");
                Assert.Equal("16512", Ui.Text(form, "txtZoomPos"));
            });
        }

        [Fact]
        public void ASecondPressDuringAMotionIsIgnored()
        {
            Ui.WithInit(form =>
            {
                // Zoom Out is pressed while Zoom In is still held. No command 14 may be logged,
                // and the zoom must still rise above 2000, showing the second press was dropped.
                Ui.Scroll(form, "hScrollBarZoom", 2000);
                var zoomIn = Ui.Get<Control>(form, "btnZoomIn");
                var log = Ui.Log(() =>
                {
                    Ui.Raise(zoomIn, "OnMouseDown", Ui.Mouse(5, 5));
                    Ui.Raise(Ui.Get<Control>(form, "btnZoomOut"), "OnMouseDown", Ui.Mouse(5, 5));
                    System.Threading.Thread.Sleep(100);
                    Ui.Raise(zoomIn, "OnMouseUp", Ui.Mouse(5, 5));
                });
                Assert.DoesNotContain(log, line => line.StartsWith("MelneFen_Control(14, "));
                Assert.True(Ui.Camera(300) > 2000);
            });
        }

        [Fact]
        public void InitInFlashModeReadsTheFlashGainsAndKeepsTheLiveOnes()
        {
            Ui.WithInit(form =>
            {
                // Live red 5 and flash red -7 are set, then Quit and Init run while in flash mode.
                // The box must show the flash value, and the camera must keep the live value.
                Ui.Type(form, "RedUpDown", 5);
                Ui.Click(form, "radioButtonFlashOn");
                Ui.Type(form, "RedUpDown", -7);
                Ui.Click(form, "btnCloseCard");
                Ui.Click(form, "btnInitSystem");
                Assert.Equal(-7, (int)Ui.Get<NumericUpDown>(form, "RedUpDown").Value);
                Assert.Equal("Flash Red", Ui.Text(form, "lblRed"));
                Assert.Equal(5, Ui.Values().ReturnLiveRed);
            });
        }

        [Fact]
        public void AutoWhiteInFlashModeLeavesTheFlashGains()
        {
            Ui.WithInit(form =>
            {
                // Auto White in flash mode keeps flash red 6 in the box and in the camera;
                // switching back to live then shows 0 in the box.
                Ui.Click(form, "radioButtonFlashOn");
                Ui.Type(form, "RedUpDown", 6);
                Ui.Click(form, "btnAutoWhite");
                Assert.Equal(6, (int)Ui.Get<NumericUpDown>(form, "RedUpDown").Value);
                Assert.Equal(6, Ui.Values().ReturnFlashRed);
                Ui.Click(form, "radioButtonFlashOff");
                Assert.Equal(0, (int)Ui.Get<NumericUpDown>(form, "RedUpDown").Value);
            });
        }

        [Theory]
        [InlineData("DIB", "Error # 0 in VC_LiveCapture command")]
        [InlineData("JPG", "Error # -6 in VC_LiveCapture command")]
        public void ARefusedCaptureShowsItsError(string type, string message)
        {
            // A scale width of -1 makes the capture fail with exactly one message, number 0 for a
            // DIB and -6 for a JPG, and the video window stays visible.
            Ui.WithInit(form =>
            {
                Ui.Click(form, "radioPreviewOn");
                Ui.Click(form, "radioButtonCaptureType" + type);
                Ui.Click(form, "radioScalePixels");
                Ui.Type(form, "txtCapturedScaleWidth", -1);
                Ui.Type(form, "txtCapturedScaleHeight", 10);
                Assert.Equal(new[] { message }, Ui.Messages(() => Ui.Click(form, "btnCapture")));
                Assert.True(Ui.Video(form).Visible);
            });
        }
    }
}
