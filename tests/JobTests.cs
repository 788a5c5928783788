/*
 * Drives the main form through one xUnit test per user task, clicking, typing, scrolling and
 * pressing its controls by name through the Ui helpers. Each test then checks the text lines
 * Ui.Log records for camera and handle calls, the state left on the form's controls, and the
 * camera state read back through Ui.Camera and Ui.Values. Most tests run their steps as a callback
 * given to Ui.WithInit. The two that must see the form before Init is clicked call Ui.Start and
 * end with Ui.Quit in a finally block, so the form is closed even when an assertion fails. Rate,
 * Capture, SavedDdbSize and Drag bundle click sequences used by several tests.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace WindowsApplication1.Tests
{
    /// <summary>One test a job of ../shared/JOBS.md, through Form1 and Dialog on the stand-in.</summary>
    public class JobTests
    {
        /// <summary>
        /// Codes passed to Ui.Camera to read back the zoom, pan and tilt positions, so tests
        /// compare the camera's own readings before and after an action instead of trusting what
        /// the form displays.
        /// </summary>
        const int ReadZoom = 300, ReadPan = 301, ReadTilt = 302;

        [Fact]
        public void StartShowsEveryButtonLabel()
        {
            var form = Ui.Start();
            try
            {
                // Renders each named button to a bitmap and counts the pixels that differ clearly
                // from its background, so a button that draws no label fails with its name in the
                // message.
                foreach (var button in new[] { "btnInitSystem", "btnCloseCard", "btnFreeze", "btnZoomIn", "IrisUp", "btnHome" })
                {
                    var control = Ui.Get<Control>(form, button);
                    using (var bitmap = new Bitmap(control.Width, control.Height))
                    {
                        control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
                        int text = 0;
                        // Reference brightness is sampled at the horizontal middle, 3 pixels from
                        // the top. A pixel counts as label when its brightness is more than 0.2
                        // away from that sample: against a 0.9 background, a 0.6 pixel counts but
                        // a 0.75 one does not.
                        float background = bitmap.GetPixel(control.Width / 2, 3).GetBrightness();
                        // A 3 pixel margin on every side keeps the button's border out of the
                        // count.
                        for (int x = 3; x < control.Width - 3; x++)
                            for (int y = 3; y < control.Height - 3; y++)
                                if (System.Math.Abs(bitmap.GetPixel(x, y).GetBrightness() - background) > 0.2)
                                    text++;
                        // A button that draws only its background gives a count of 0, and more
                        // than 10 differing pixels are needed to pass.
                        Assert.True(text > 10, button + " shows no label");
                    }
                }
            }
            finally { Ui.Quit(form); }
        }

        [Fact]
        public void InitSystemOpensTheVideoWindowAndFillsTheControls()
        {
            Ui.WithInit(form =>
            {
                // Values is read after Init, so every expectation compares the controls against
                // what the camera reported rather than against fixed numbers.
                var values = Ui.Values();
                var video = Ui.Video(form);
                Assert.True(video.Visible);
                Assert.Equal(new Size(values.ReturnCropWidth, values.ReturnCropHeight), video.ClientSize);
                // The video window sits 2 pixels past the form's right edge: with the form at X
                // 100 and 500 wide, the window must start at X 602.
                Assert.Equal(form.Location.X + form.Width + 2, video.Location.X);
                Assert.Equal(values.ReturnLiveRed, (int)Ui.Get<NumericUpDown>(form, "RedUpDown").Value);
                Assert.Equal(values.ReturnLiveBlue, (int)Ui.Get<NumericUpDown>(form, "BlueUpDown").Value);
                Assert.Equal(values.ReturnColorLevel, (int)Ui.Get<NumericUpDown>(form, "ColorUpDown").Value);
                Assert.Equal(values.ReturnRedPaint.ToString(), Ui.Text(form, "textBoxRedColorCorrection"));
                // The correction radio is checked only when the camera reports the flash
                // correction value as exactly 1.
                Assert.Equal(values.ReturnFlashCorrection == 1, Ui.Get<RadioButton>(form, "radioButtonCorrectionOn").Checked);
                Assert.Equal(values.ReturnCameraSharpness, (int)Ui.Get<NumericUpDown>(form, "numericUpDownLiveSharpness").Value);
                Assert.Equal(values.ReturnImageSharpness, (int)Ui.Get<NumericUpDown>(form, "numericUpDownCaptureSharpness").Value);
                Assert.Equal(values.ReturnLiveIrisLevel, Ui.Get<ScrollBar>(form, "hScrollBarSetLiveBrightness").Value);
                Assert.Equal(values.ReturnZoomArray.ToString(), Ui.Text(form, "txtZoomPos"));
                // After Init, Init is disabled and Quit is enabled, so a second Init cannot be
                // issued while the camera is open.
                Assert.False(Ui.Get<Button>(form, "btnInitSystem").Enabled);
                Assert.True(Ui.Get<Button>(form, "btnCloseCard").Enabled);
            });
        }

        [Fact]
        public void QuitClosesTheCameraAndInitWorksAgain()
        {
            Ui.WithInit(form =>
            {
                var video = Ui.Video(form);
                // Quit must first send command 3 with zero arguments and then command 20. Only the
                // start of the second line is checked, because the test does not fix its
                // arguments.
                var log = Ui.Log(() => Ui.Click(form, "btnCloseCard"));
                Assert.Equal("MelneFen_Control(3, 0, 0, 0, 0) = 1", log[0]);
                Assert.StartsWith("MelneFen_Control(20, ", log[1]);
                // The old window reference is kept so the test can show Quit disposed the video
                // window rather than only hiding it.
                Assert.True(video.IsDisposed);
                // A negative zoom reading is taken to mean the camera is closed.
                Assert.True(Ui.Camera(ReadZoom) < 0);
                Assert.True(Ui.Get<Button>(form, "btnInitSystem").Enabled);
                Assert.False(Ui.Get<Button>(form, "btnCapture").Enabled);

                // Clicking Init again on the same form must reopen the camera and show a new video
                // window, so Quit leaves the form reusable.
                Ui.Click(form, "btnInitSystem");
                Assert.True(Ui.Video(form).Visible);
                Assert.True(Ui.Camera(ReadZoom) >= 0);
            });
        }

        [Fact]
        public void DisplayVideoSendsTheBoxesAndShowsARefusedScale()
        {
            Ui.WithInit(form =>
            {
                // Each entry is a box name and a value separated by a colon, typed into that box
                // before the click.
                foreach (var box in new[] { "txtHorzSize:600", "txtVertSize:400", "txtHorzPos:10", "txtVertPos:20", "txtXCrop:4", "txtYCrop:3", "txtHScale:300", "txtVScale:200" })
                    Ui.Type(form, box.Split(':')[0], box.Split(':')[1]);
                var log = Ui.Log(() => Ui.Click(form, "btnDisplayVideo"));
                // Display Video sends command 156 with crop X, crop Y, width and height, then
                // command 1 with position X, position Y and the two scales. From the boxes above
                // that gives (156, 4, 3, 600, 400) and then (1, 10, 20, 300, 200), in that order.
                Assert.Equal(new[] { "MelneFen_Control(156, 4, 3, 600, 400) = 1", "MelneFen_Control(1, 10, 20, 300, 200) = 1" }, log);

                // A horizontal scale of 0 is refused, and the click must show exactly one message
                // box, with the reinitialise text.
                Ui.Type(form, "txtHScale", 0);
                Assert.Equal(new[] { "Error in System, Reinitialize camera" }, Ui.Messages(() => Ui.Click(form, "btnDisplayVideo")));
            });
        }

        [Fact]
        public void FreezeAndUnfreeze()
        {
            Ui.WithInit(form =>
            {
                // The same button toggles. The first click sends command 2 with first argument 0
                // and relabels the button UnFreeze; the second sends 2 with first argument 1 and
                // restores Freeze.
                Assert.Equal(new[] { "MelneFen_Control(2, 0, 0, 0, 0) = 1" }, Ui.Log(() => Ui.Click(form, "btnFreeze")));
                Assert.Equal("UnFreeze", Ui.Text(form, "btnFreeze"));
                Assert.Equal(new[] { "MelneFen_Control(2, 1, 0, 0, 0) = 1" }, Ui.Log(() => Ui.Click(form, "btnFreeze")));
                Assert.Equal("Freeze", Ui.Text(form, "btnFreeze"));
            });
        }

        [Fact]
        public void VideoOffThenShowRestartsIt()
        {
            Ui.WithInit(form =>
            {
                var values = Ui.Values();
                // Freezing first shows that turning the video off and showing it again also resets
                // the freeze button's label.
                Ui.Click(form, "btnFreeze");
                // Turn Off sends command 2 with arguments 0 and 1, which differs from Freeze's 0
                // and 0 only in the second argument.
                Assert.Equal(new[] { "MelneFen_Control(2, 0, 1, 0, 0) = 1" }, Ui.Log(() => Ui.Click(form, "btnTurnOffVideo")));
                // Show Video sends command 1 at position 0, 0 with the crop width and height
                // returned by the camera.
                Assert.Equal(new[] { string.Format("MelneFen_Control(1, 0, 0, {0}, {1}) = 1", values.ReturnCropWidth, values.ReturnCropHeight) },
                    Ui.Log(() => Ui.Click(form, "btnShowVideo")));
                Assert.Equal("Freeze", Ui.Text(form, "btnFreeze"));
            });
        }

        [Fact]
        public void ZoomInAndOutShowWhereTheZoomStopped()
        {
            Ui.WithInit(form =>
            {
                // Starting at 4000 leaves room to zoom both in and out; Press holds the button
                // down for the given number of milliseconds.
                Ui.Scroll(form, "hScrollBarZoom", 4000);
                Ui.Press(form, "btnZoomIn", 200);
                int zoom = Ui.Camera(ReadZoom);
                Assert.True(zoom > 4000);
                // The slider and the zoom box must both show the position where the camera stopped
                // after the release, read from the camera rather than predicted.
                Assert.Equal(zoom, Ui.Get<ScrollBar>(form, "hScrollBarZoom").Value);
                Assert.Equal(zoom.ToString(), Ui.Text(form, "txtZoomPos"));

                Ui.Press(form, "btnZoomOut", 200);
                Assert.True(Ui.Camera(ReadZoom) < zoom);
                Assert.Equal(Ui.Camera(ReadZoom), Ui.Get<ScrollBar>(form, "hScrollBarZoom").Value);
            });
        }

        [Fact]
        public void PanAndTiltMoveWhileHeldAtTheChosenSpeed()
        {
            Ui.WithInit(form =>
            {
                // Each direction is checked against the reading taken just before it, so the
                // opposite move only has to go back some way, not all the way to the start.
                int pan = Ui.Camera(ReadPan), tilt = Ui.Camera(ReadTilt);
                Ui.Press(form, "bntTiltUp", 100);
                Assert.True(Ui.Camera(ReadTilt) > tilt);
                tilt = Ui.Camera(ReadTilt);
                Ui.Press(form, "btnTiltDown", 100);
                Assert.True(Ui.Camera(ReadTilt) < tilt);
                Ui.Press(form, "btnPanRight", 100);
                Assert.True(Ui.Camera(ReadPan) > pan);
                pan = Ui.Camera(ReadPan);
                Ui.Press(form, "btnPanLeft", 100);
                Assert.True(Ui.Camera(ReadPan) < pan);

                // Fast moves further in a held time than Slow: the slowest rate Fast can have
                // measured over the whole press beats the fastest Slow can have over the hold.
                Ui.Click(form, "radioButtonPTZSlow");
                double slow = Rate(form, "btnPanRight", true);
                Ui.Click(form, "radioButtonFast");
                double fast = Rate(form, "btnPanRight", false);
                Assert.True(fast > slow, fast + " <= " + slow);
            });
        }

        /// <summary>
        /// Returns pan units per millisecond for one 300 ms press of the button. With fastest true
        /// it divides by the nominal 300, the shortest time the press can last, which gives the
        /// highest possible rate. With false it divides by the Stopwatch time of the whole press,
        /// which is at least as long. For example, 90 units gives 0.3 over 300 ms but 0.25 over a
        /// measured 360 ms.
        /// </summary>
        static double Rate(Form1 form, string button, bool fastest)
        {
            int from = Ui.Camera(ReadPan);
            var watch = System.Diagnostics.Stopwatch.StartNew();
            Ui.Press(form, button, 300);
            return (Ui.Camera(ReadPan) - from) / (fastest ? 300.0 : watch.ElapsedMilliseconds);
        }

        [Fact]
        public void HomeCentresPanAndTilt()
        {
            Ui.WithInit(form =>
            {
                // Moving away first makes a zero reading after Home meaningful even when the
                // camera starts centred.
                Ui.Press(form, "btnPanRight", 50);
                Ui.Press(form, "bntTiltUp", 50);
                Ui.Click(form, "btnHome");
                Assert.Equal(0, Ui.Camera(ReadPan));
                Assert.Equal(0, Ui.Camera(ReadTilt));
            });
        }

        [Fact]
        public void ZoomSliderSetsTheZoom()
        {
            Ui.WithInit(form =>
            {
                // Scrolling the zoom slider sets the camera to exactly the slider value and copies
                // that value into the zoom box.
                Ui.Scroll(form, "hScrollBarZoom", 5000);
                Assert.Equal(5000, Ui.Camera(ReadZoom));
                Assert.Equal("5000", Ui.Text(form, "txtZoomPos"));
            });
        }

        [Fact]
        public void AutoPositionReadsAndSetsZoomAndMovesByPixels()
        {
            Ui.WithInit(form =>
            {
                Ui.Scroll(form, "hScrollBarZoom", 1234);
                // The box is cleared first, so the text shown afterwards can only have come from
                // Read Zoom.
                Ui.Type(form, "txtZoomPos", "");
                Ui.Click(form, "btnReadZoom");
                Assert.Equal("1234", Ui.Text(form, "txtZoomPos"));

                // 4321 differs from the 1234 just read, so the camera can only hold it if Set Zoom
                // sent the typed value.
                Ui.Type(form, "txtZoomPos", 4321);
                Ui.Click(form, "btnSetZoomPos");
                Assert.Equal(4321, Ui.Camera(ReadZoom));

                int pan = Ui.Camera(ReadPan), tilt = Ui.Camera(ReadTilt);
                // Position Camera moves one camera unit per pixel: X 30 and Y -20 must add 30 to
                // pan and -20 to tilt.
                Ui.Type(form, "numericUpDownXPixels", 30);
                Ui.Type(form, "numericUpDownYPixels", -20);
                Ui.Click(form, "btnPositionCamera");
                Assert.Equal(pan + 30, Ui.Camera(ReadPan));
                Assert.Equal(tilt - 20, Ui.Camera(ReadTilt));
            });
        }

        [Fact]
        public void ColourAdjustmentsSetTheGainsOfTheMode()
        {
            Ui.WithInit(form =>
            {
                // In live mode the three boxes write the live red, blue and colour level.
                Ui.Type(form, "RedUpDown", 5);
                Ui.Type(form, "BlueUpDown", -3);
                Ui.Type(form, "ColorUpDown", 50);
                var values = Ui.Values();
                Assert.Equal(new[] { 5, -3, 50 }, new[] { values.ReturnLiveRed, values.ReturnLiveBlue, values.ReturnColorLevel });

                // After switching to flash, the same three boxes write the flash gains, and the
                // live values set before must stay unchanged.
                Ui.Click(form, "radioButtonFlashOn");
                Ui.Type(form, "RedUpDown", 7);
                Ui.Type(form, "BlueUpDown", 8);
                Ui.Type(form, "ColorUpDown", 9);
                values = Ui.Values();
                Assert.Equal(new[] { 7, 8, 9 }, new[] { values.ReturnFlashRed, values.ReturnFlashBlue, values.ReturnFlashColorLevel });
                Assert.Equal(new[] { 5, -3, 50 }, new[] { values.ReturnLiveRed, values.ReturnLiveBlue, values.ReturnColorLevel });
            });
        }

        [Fact]
        public void FlashOnAndOffSwitchLabelsAndGains()
        {
            Ui.WithInit(form =>
            {
                // Live red 4 and flash red -6 are set so that each mode switch must load that
                // mode's own value into the one shared box.
                Ui.Type(form, "RedUpDown", 4);
                Ui.Click(form, "radioButtonFlashOn");
                Ui.Type(form, "RedUpDown", -6);
                Assert.Equal("Flash Red", Ui.Text(form, "lblRed"));
                Assert.Equal("Flash Capture", Ui.Text(form, "btnCapture"));
                Assert.Equal("Flash Defaults", Ui.Text(form, "btnPreviewDefaults"));
                // In flash mode the flash iris box starts with the flash level followed by a
                // space; in live mode it reads NA.
                Assert.StartsWith(Ui.Values().ReturnFlashIris + " ", Ui.Text(form, "FlashIris_textbox"));

                Ui.Click(form, "radioButtonFlashOff");
                Assert.Equal("Live Red", Ui.Text(form, "lblRed"));
                Assert.Equal("NA", Ui.Text(form, "FlashIris_textbox"));
                Assert.Equal(4, (int)Ui.Get<NumericUpDown>(form, "RedUpDown").Value);
                Ui.Click(form, "radioButtonFlashOn");
                Assert.Equal(-6, (int)Ui.Get<NumericUpDown>(form, "RedUpDown").Value);
            });
        }

        [Fact]
        public void IrisAndSlidersSetBrightnessLiveAndFlashLevelInFlash()
        {
            Ui.WithInit(form =>
            {
                // In live mode the Iris buttons step the live iris level by 1 and move its slider
                // with it: 5 goes up to 6, then two downs bring it to 4.
                Ui.Scroll(form, "hScrollBarSetLiveBrightness", 5);
                Assert.Equal(5, Ui.Values().ReturnLiveIrisLevel);
                Ui.Click(form, "IrisUp");
                Assert.Equal(6, Ui.Values().ReturnLiveIrisLevel);
                Assert.Equal(6, Ui.Get<ScrollBar>(form, "hScrollBarSetLiveBrightness").Value);
                Ui.Click(form, "IrisDown");
                Ui.Click(form, "IrisDown");
                Assert.Equal(4, Ui.Get<ScrollBar>(form, "hScrollBarSetLiveBrightness").Value);

                // In flash mode the flash level slider and the Iris buttons act on the flash iris
                // instead. The box shows the level and a distance, 20 as 6 feet and 21 as 7 feet,
                // while the live iris level stays at 4.
                Ui.Click(form, "radioButtonFlashOn");
                Ui.Scroll(form, "hScrollBarFlashLevel", 20);
                Assert.Equal(20, Ui.Values().ReturnFlashIris);
                Assert.Equal("20 6 feet", Ui.Text(form, "FlashIris_textbox"));
                Ui.Click(form, "IrisUp");
                Assert.Equal(21, Ui.Values().ReturnFlashIris);
                Assert.Equal(21, Ui.Get<ScrollBar>(form, "hScrollBarFlashLevel").Value);
                Assert.Equal("21 7 feet", Ui.Text(form, "FlashIris_textbox"));
                Assert.Equal(4, Ui.Values().ReturnLiveIrisLevel);
            });
        }

        [Fact]
        public void DefaultsResetTheGroupOfTheMode()
        {
            Ui.WithInit(form =>
            {
                // Both modes are given non-default gains, so each Defaults click can be shown to
                // reset only the group of the current mode.
                Ui.Type(form, "RedUpDown", 9);
                Ui.Type(form, "ColorUpDown", 40);
                Ui.Click(form, "radioButtonFlashOn");
                Ui.Type(form, "RedUpDown", 11);
                Ui.Click(form, "btnPreviewDefaults");
                Assert.Equal(0, Ui.Values().ReturnFlashRed);
                Assert.Equal(0, (int)Ui.Get<NumericUpDown>(form, "RedUpDown").Value);
                Assert.Equal(9, Ui.Values().ReturnLiveRed);

                Ui.Click(form, "radioButtonFlashOff");
                Ui.Click(form, "btnPreviewDefaults");
                Assert.Equal(0, Ui.Values().ReturnLiveRed);
                Assert.Equal(0, (int)Ui.Get<NumericUpDown>(form, "RedUpDown").Value);
                // Live defaults set red to 0 and colour level to 72.
                Assert.Equal(72, (int)Ui.Get<NumericUpDown>(form, "ColorUpDown").Value);
            });
        }

        [Fact]
        public void AutoWhiteZeroesLiveRedAndBlue()
        {
            Ui.WithInit(form =>
            {
                Ui.Type(form, "RedUpDown", 5);
                Ui.Type(form, "BlueUpDown", 6);
                // Auto White sends command 118 with zero arguments; Contains lets other logged
                // calls surround it. Afterwards live red and blue must be 0 both in the boxes and
                // in the camera.
                var log = Ui.Log(() => Ui.Click(form, "btnAutoWhite"));
                Assert.Contains("MelneFen_Control(118, 0, 0, 0, 0) = 1", log);
                Assert.Equal(0, (int)Ui.Get<NumericUpDown>(form, "RedUpDown").Value);
                Assert.Equal(0, (int)Ui.Get<NumericUpDown>(form, "BlueUpDown").Value);
                Assert.Equal(0, Ui.Values().ReturnLiveRed);
                Assert.Equal(0, Ui.Values().ReturnLiveBlue);
            });
        }

        [Fact]
        public void LiveSharpnessAtOnceCaptureSharpnessWithTheCapture()
        {
            Ui.WithInit(form =>
            {
                // Live sharpness reaches the camera as soon as it is typed.
                Ui.Type(form, "numericUpDownLiveSharpness", 2);
                Assert.Equal(2, Ui.Values().ReturnCameraSharpness);
                int before = Ui.Values().ReturnImageSharpness;
                // A value different from the current one is chosen (801 when it is already 800),
                // so the unchanged reading that follows shows that capture sharpness is held back
                // until a capture.
                Ui.Type(form, "numericUpDownCaptureSharpness", before == 800 ? 801 : 800);
                Assert.Equal(before, Ui.Values().ReturnImageSharpness);
                Ui.Click(form, "radioPreviewOff");
                Ui.Click(form, "btnCapture");
                Assert.Equal(before == 800 ? 801 : 800, Ui.Values().ReturnImageSharpness);
            });
        }

        [Fact]
        public void FluorescentCorrectionOnAndOff()
        {
            Ui.WithInit(form =>
            {
                // The On and Off radios set the camera's flash correction value to 1 and 0.
                Ui.Click(form, "radioButtonCorrectionOn");
                Assert.Equal(1, Ui.Values().ReturnFlashCorrection);
                Ui.Click(form, "radioButtonCorrectionOff");
                Assert.Equal(0, Ui.Values().ReturnFlashCorrection);
            });
        }

        [Fact]
        public void RotationPresetsReachTheCameraAndSizeTheVideoWindow()
        {
            var form = Ui.Start();
            try
            {
                Assert.False(Ui.Get<Control>(form, "radioButton2").Enabled, "rotation before Init");   // no video window yet
                Ui.Click(form, "btnInitSystem");
                // Each preset holds a radio name, the angle sent with command 250, and the width
                // and height that command 156 and the video client area must take. 90 and 270 give
                // 477 by 625, and 0 restores 625 by 477.
                foreach (var preset in new[] { "radioButton2:90:477:625", "radioButton3:270:477:625", "radioButton1:0:625:477" })
                {
                    var parts = preset.Split(':');
                    var log = Ui.Log(() => Ui.Click(form, parts[0]));
                    Assert.Contains("MelneFen_Control(250, " + parts[1] + ", 0, 0, 0) = 1", log);
                    Assert.Contains("MelneFen_Control(156, 4, 3, " + parts[2] + ", " + parts[3] + ") = 1", log);
                    Assert.Equal(new Size(int.Parse(parts[2]), int.Parse(parts[3])), Ui.Video(form).ClientSize);
                    Assert.True(Ui.Video(form).Visible);
                }
                Ui.Click(form, "btnCloseCard");
                Assert.False(Ui.Get<Control>(form, "radioButton3").Enabled, "rotation after Quit");   // the window is closed
            }
            finally { Ui.Quit(form); }
        }
        /// <summary>
        /// Sets preview on or off and selects the capture type radio whose name ends in the given
        /// type. It then clicks Capture and returns only the calls logged by that click, leaving
        /// out any calls from the radio clicks.
        /// </summary>
        static List<string> Capture(Form1 form, string type, bool preview)
        {
            Ui.Click(form, preview ? "radioPreviewOn" : "radioPreviewOff");
            Ui.Click(form, "radioButtonCaptureType" + type);
            return Ui.Log(() => Ui.Click(form, "btnCapture"));
        }

        [Fact]
        public void CaptureWithPreviewOffFreesTheImageOfItsType()
        {
            Ui.WithInit(form =>
            {
                // The capture sharpness is read beforehand because it is sent as the first
                // argument of the capture command.
                int sharpness = (int)Ui.Get<NumericUpDown>(form, "numericUpDownCaptureSharpness").Value;
                var log = Capture(form, "DIB", false);
                int handle = Ui.Get<int>(form, "ImageHandle");
                // A DIB capture sends command 4 with last argument 0 and returns a handle. The
                // form stores that handle in ImageHandle and releases it at once with GlobalFree.
                Assert.Equal(new[] { string.Format("MelneFen_Control(4, {0}, 0, 0, 0) = {1}", sharpness, handle), "GlobalFree(" + handle + ") = 0" }, log);

                List<string> messages = null;
                // A DDB capture uses last argument 1. Its handle is released with DeleteObject,
                // followed by a message box reading After DeleteObject.
                Ui.Click(form, "radioButtonCaptureTypeDDB");
                // Messages is nested inside Log, so one click yields both the call log and the
                // message list.
                log = Ui.Log(() => messages = Ui.Messages(() => Ui.Click(form, "btnCapture")));
                handle = Ui.Get<int>(form, "ImageHandle");
                Assert.Equal(new[] { string.Format("MelneFen_Control(4, {0}, 0, 0, 1) = {1}", sharpness, handle), "DeleteObject(" + handle + ") = 1" }, log);
                Assert.Equal(new[] { "After DeleteObject" }, messages);

                // Clipboard (2) and BMP (3) log only the capture command. With flash on, JPG (4)
                // is sent as command 7 instead of 4.
                Assert.Equal(new[] { string.Format("MelneFen_Control(4, {0}, 0, 0, 2) = 1", sharpness) }, Capture(form, "ClipBoard", false));
                Assert.Equal(new[] { string.Format("MelneFen_Control(4, {0}, 0, 0, 3) = 1", sharpness) }, Capture(form, "BMP", false));
                Ui.Click(form, "radioButtonFlashOn");
                Assert.Equal(new[] { string.Format("MelneFen_Control(7, {0}, 0, 0, 4) = 1", sharpness) }, Capture(form, "JPG", false));
            });
        }

        [Fact]
        public void CaptureWithPreviewOnShowsThePreviewBesideTheForm()
        {
            Ui.WithInit(form =>
            {
                // Form size and crop size are read before the capture, because the preview widens
                // the form.
                var size = form.Size;
                var values = Ui.Values();
                int width = values.ReturnCropWidth, height = values.ReturnCropHeight;
                var log = Capture(form, "JPG", true);
                Assert.Contains("MelneFen_Control(2, 0, 1, 0, 0) = 1", log);
                // Command 22 receives the form's window handle and the form's width from before
                // the capture.
                Assert.Contains(string.Format("MelneFen_Control(22, {0}, {1}, 0, 0) = 1", form.Handle.ToInt32(), size.Width), log);
                Assert.False(Ui.Video(form).Visible);
                // The form grows by the crop width, and Discard and Save sit at y equal to the
                // crop height. With a 600 wide form and a 640 by 480 crop, Discard is at (600,
                // 480) and 320 wide, and Save is at (920, 480).
                Assert.Equal(size.Width + width, form.Width);
                Assert.Equal(new Point(size.Width, height), Ui.Get<Button>(form, "btnClear").Location);
                Assert.Equal(width / 2, Ui.Get<Button>(form, "btnClear").Width);
                Assert.Equal(new Point(size.Width + width / 2, height), Ui.Get<Button>(form, "btnSaveImage").Location);
                Assert.True(Ui.Get<Button>(form, "btnSaveImage").Visible);
                Assert.True(Ui.Get<ScrollBar>(form, "vScrollBarRedPaint").Enabled);
                Assert.True(Ui.Get<ScrollBar>(form, "vScrollBarBluePaint").Enabled);
                // Capture is disabled while the preview is shown.
                Assert.False(Ui.Get<Button>(form, "btnCapture").Enabled);
            });
        }

        [Fact]
        public void PreviewColourCorrectionIsSentRedrawnAndShown()
        {
            Ui.WithInit(form =>
            {
                Capture(form, "JPG", true);
                // The paint bars are inverted: red scrolled to -12 sends command 24 with 12,
                // redraws with command 22 and shows 12, while blue at 7 shows and stores -7.
                var log = Ui.Log(() => Ui.Scroll(form, "vScrollBarRedPaint", -12));
                Assert.StartsWith("MelneFen_Control(24, 12, ", log[0]);
                Assert.StartsWith("MelneFen_Control(22, ", log[1]);
                Assert.Equal("12", Ui.Text(form, "textBoxRedColorCorrection"));
                Ui.Scroll(form, "vScrollBarBluePaint", 7);
                Assert.Equal("-7", Ui.Text(form, "textBoxBlueColorCorrection"));
                Assert.Equal(new[] { 12, -7 }, new[] { Ui.Values().ReturnRedPaint, Ui.Values().ReturnBluePaint });

                // Default correction sends command 24 with zeros, redraws, and resets both boxes
                // and both stored values to 0.
                log = Ui.Log(() => Ui.Click(form, "buttonDefaultColorCorrection"));
                Assert.Equal("MelneFen_Control(24, 0, 0, 0, 0) = 1", log[0]);
                Assert.StartsWith("MelneFen_Control(22, ", log[1]);
                Assert.Equal(new[] { "0", "0" }, new[] { Ui.Text(form, "textBoxRedColorCorrection"), Ui.Text(form, "textBoxBlueColorCorrection") });
                Assert.Equal(new[] { 0, 0 }, new[] { Ui.Values().ReturnRedPaint, Ui.Values().ReturnBluePaint });
            });
        }

        [Fact]
        public void DiscardReturnsToLiveVideoAndFreesTheImage()
        {
            Ui.WithInit(form =>
            {
                var size = form.Size;
                Capture(form, "DIB", true);
                int handle = Ui.Get<int>(form, "ImageHandle");
                // Discard must run in this order: command 25, then GlobalFree of the DIB handle,
                // then command 1 to restart the video. The form then returns to its size from
                // before the capture.
                var log = Ui.Log(() => Ui.Click(form, "btnClear"));
                Assert.Equal("MelneFen_Control(25, 0, 0, 0, 0) = 1", log[0]);
                Assert.Equal("GlobalFree(" + handle + ") = 0", log[1]);
                Assert.StartsWith("MelneFen_Control(1, ", log[2]);
                Assert.Equal(size, form.Size);
                Assert.True(Ui.Video(form).Visible);
                Assert.True(Ui.Get<Button>(form, "btnCapture").Enabled);
                Assert.False(Ui.Get<ScrollBar>(form, "vScrollBarRedPaint").Enabled);
            });
        }

        [Fact]
        public void SaveOfAFileOrDibReturnsToLiveVideo()
        {
            Ui.WithInit(form =>
            {
                var size = form.Size;
                Capture(form, "BMP", true);
                // Saving a BMP sends command 23 and then restarts the video with command 1.
                var log = Ui.Log(() => Ui.Click(form, "btnSaveImage"));
                Assert.Equal("MelneFen_Control(23, 0, 0, 0, 0) = 1", log[0]);
                Assert.StartsWith("MelneFen_Control(1, ", log[1]);
                Assert.Equal(size, form.Size);
                Assert.True(Ui.Video(form).Visible);
                Assert.False(Ui.Get<Button>(form, "btnSaveImage").Visible);

                // For a DIB, command 23 returns the image handle, and the third logged call frees
                // it.
                Capture(form, "DIB", true);
                int handle = Ui.Get<int>(form, "ImageHandle");
                log = Ui.Log(() => Ui.Click(form, "btnSaveImage"));
                Assert.Equal("MelneFen_Control(23, 0, 0, 0, 0) = " + handle, log[0]);
                Assert.Equal("GlobalFree(" + handle + ") = 0", log[2]);
            });
        }

        [Fact]
        public void SavedDdbIsShownAndClearFreesIt()
        {
            Ui.WithInit(form =>
            {
                var size = form.Size;
                var values = Ui.Values();
                // Saving a DDB shows it in pictureBox1 at crop size with a Clear DDB button,
                // instead of restarting the video.
                Capture(form, "DDB", true);
                Ui.Click(form, "btnSaveImage");
                var picture = Ui.Get<PictureBox>(form, "pictureBox1");
                Assert.True(picture.Visible);
                Assert.Equal(new Size(values.ReturnCropWidth, values.ReturnCropHeight), picture.Image.Size);
                Assert.True(Ui.Get<Button>(form, "btnClearDDB").Visible);
                Assert.False(Ui.Video(form).Visible);

                int handle = Ui.Get<int>(form, "ImageHandle");
                // Clear DDB deletes the handle with DeleteObject, restarts the video, hides the
                // picture and restores the form size.
                var log = Ui.Log(() => Ui.Click(form, "btnClearDDB"));
                Assert.Equal("DeleteObject(" + handle + ") = 1", log[0]);
                Assert.StartsWith("MelneFen_Control(1, ", log[1]);
                Assert.False(picture.Visible);
                Assert.True(Ui.Video(form).Visible);
                Assert.Equal(size, form.Size);
            });
        }

        [Fact]
        public void CapturedImageSizeIsRawOrTheTypedScale()
        {
            Ui.WithInit(form =>
            {
                var values = Ui.Values();
                // With scale pixels chosen, the saved DDB takes the typed 320 by 240 size.
                Ui.Click(form, "radioScalePixels");
                Ui.Type(form, "txtCapturedScaleWidth", 320);
                Ui.Type(form, "txtCapturedScaleHeight", 240);
                Assert.Equal(new Size(320, 240), SavedDdbSize(form));

                // Choosing raw pixels sends command 18 alone and disables both scale boxes; the
                // next DDB is then crop size.
                Assert.Equal(new[] { "MelneFen_Control(18, 0, 0, 0, 0) = 1" }, Ui.Log(() => Ui.Click(form, "radioRawPixels")));
                Assert.False(Ui.Get<Control>(form, "txtCapturedScaleWidth").Enabled || Ui.Get<Control>(form, "txtCapturedScaleHeight").Enabled);
                Assert.Equal(new Size(values.ReturnCropWidth, values.ReturnCropHeight), SavedDdbSize(form));
            });
        }

        /// <summary>
        /// Captures a previewed DDB, saves it and reads the size of the image in pictureBox1. It
        /// then clears the image, so the form is back in live video for the next call.
        /// </summary>
        static Size SavedDdbSize(Form1 form)
        {
            Capture(form, "DDB", true);
            Ui.Click(form, "btnSaveImage");
            var size = Ui.Get<PictureBox>(form, "pictureBox1").Image.Size;
            Ui.Click(form, "btnClearDDB");
            return size;
        }

        [Fact]
        public void VideoWindowPointsTheCameraByDoubleClickAndDrag()
        {
            Ui.WithInit(form =>
            {
                var video = Ui.Video(form);
                int pan = Ui.Camera(ReadPan), tilt = Ui.Camera(ReadTilt);
                // A double click sends command 304 with half of iHSize minus the click X and the
                // click Y minus half of iVSize. With iHSize 640 and iVSize 480, a click at (400,
                // 100) sends (-80, -140), and pan and tilt move by those same amounts.
                var log = Ui.Log(() => Ui.Raise(video, "OnMouseDoubleClick", Ui.Mouse(400, 100)));
                Assert.Equal(new[] { string.Format("VALCam_Control(304, {0}, {1}, 0, 0) = 1", video.iHSize / 2 - 400, 100 - video.iVSize / 2) }, log);
                Assert.Equal(pan + video.iHSize / 2 - 400, Ui.Camera(ReadPan));
                Assert.Equal(tilt + 100 - video.iVSize / 2, Ui.Camera(ReadTilt));

                // A drag sends the release X minus the press X and the press Y minus the release
                // Y: from (100, 200) to (130, 180) sends 30 and 20. A 1 pixel drag in each
                // direction sends nothing, while a 2 pixel horizontal drag is sent.
                Assert.Equal(new[] { "VALCam_Control(304, 30, 20, 0, 0) = 1" }, Drag(video, 100, 200, 130, 180));
                Assert.Empty(Drag(video, 50, 50, 51, 49));
                Assert.Equal(new[] { "VALCam_Control(304, 2, 0, 0, 0) = 1" }, Drag(video, 50, 50, 52, 50));

                // Closing only the video window sends command 3 through VALCam_Control.
                Assert.Equal(new[] { "VALCam_Control(3, 0, 0, 0, 0) = 1" }, Ui.Log(() => video.Close()));
            });
        }

        /// <summary>
        /// Raises mouse down at the start point outside the log and returns only the calls logged
        /// by mouse up at the end point.
        /// </summary>
        static List<string> Drag(Dialog video, int fromX, int fromY, int toX, int toY)
        {
            Ui.Raise(video, "OnMouseDown", Ui.Mouse(fromX, fromY));
            return Ui.Log(() => Ui.Raise(video, "OnMouseUp", Ui.Mouse(toX, toY)));
        }

        [Fact]
        public void ClosingTheMainWindowStopsVideoAndClosesTheCamera()
        {
            // Ui.Quit runs before the assertions, so the form is cleaned up even when one of them
            // fails.
            var form = Ui.Init();
            var log = Ui.Log(() => form.Close());
            Ui.Quit(form);
            Assert.Equal("MelneFen_Control(3, 0, 0, 0, 0) = 1", log[0]);
            // Command 20's first argument may be any number, and its other arguments must be zero.
            Assert.Matches(@"^MelneFen_Control\(20, \d+, 0, 0, 0\) = 1$", log[1]);
            Assert.True(Ui.Camera(ReadZoom) < 0);
        }
    }
}
