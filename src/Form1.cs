/*
 * Drives a camera from a Windows Forms tester through the native USB_SDK.Dll: control handlers
 * call MelneFen_Control with a VC_ command code as the first argument and four integers whose
 * meaning depends on the code. Init System opens the device with the handle of a separate Dialog
 * window, loads the device's stored settings into fields and controls through
 * MelneFen_ReadReturnParameters, then sends the crop and starts live video in that window. The
 * form keeps its own copy of the settings (live and flash gains, sizes, crop, zoom, flash level,
 * capture type), so the same controls can switch between the live set and the flash set. A capture
 * is either shown as a preview beside the form, to be kept with Save Image or dropped with Don't
 * Save, or returns a handle the form frees itself. Pan, tilt and zoom run while a button is held
 * and stop on mouse-up, with one motion at a time.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace WindowsApplication1
{
    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        //*********Defines used for Control()***************
        const int VC_InitSystem = 0;
        /// <summary>
        /// Codes for the Msg argument of MelneFen_Control. The meaning of Param1 to Param4 and of
        /// the return value differs per code, as the calls below show; for example VC_DisplayVideo
        /// is sent iHPos, iVPos, iHScale and iVScale in that order.
        /// </summary>
        const int VC_DisplayVideo = 1;
        const int VC_Freeze = 2;
        const int VC_NoVideoDisplay = 3;
        const int VC_LiveCapture = 4;
        const int VC_SetFlashIrisLevel = 5;
        const int VC_FastCapture = 200;
        const int VC_SendWindowHandle = 6;

        /// <summary>
        /// btnCapture_Click sends this instead of VC_LiveCapture when bFlashOn is set, with the
        /// same sharpness, preview and capture type arguments.
        /// </summary>
        const int VC_FlashCapture = 7;
        //Normal Zoom & Pan Tilt Speed
        const int VC_TiltUp = 8;
        /// <summary>
        /// Each motion has three codes. The MouseDown handlers pick the Slow code for iPTZSpeed 0,
        /// the Fast code for 2, and the plain code for 1 or any other value.
        /// </summary>
        const int VC_TiltUpSlow = 218;
        const int VC_TiltUpFast = 224;

        const int VC_TiltDown = 9;
        const int VC_TiltDownSlow = 219;
        const int VC_TiltDownFast = 225;

        const int VC_PanLeft = 10;
        const int VC_PanLeftSlow = 220;
        const int VC_PanLeftFast = 226;

        const int VC_PanRight = 11;
        const int VC_PanRightSlow = 221;
        const int VC_PanRightFast = 227;

        const int VC_ZoomIn = 13;
        const int VC_ZoomInSlow = 222;
        const int VC_ZoomInFast = 228;

        const int VC_ZoomOut = 14;
        const int VC_ZoomOutSlow = 223;
        const int VC_ZoomOutFast = 229;

        /// <summary>
        /// VC_PanTiltStop ends pan and tilt and VC_ZoomStop ends zoom; the MouseUp handlers send
        /// them without checking which motion is recorded in CameraMotion.
        /// </summary>
        const int VC_PanTiltStop = 12;
        const int VC_ZoomStop = 15;

        /// <summary>
        /// Param1 and Param2 carry the width and height. btnCapture_Click sends the typed size just
        /// before a capture, and radioRawPixels_CheckedChanged sends 0 and 0.
        /// </summary>
        const int VC_ScaleCapturedImage = 18;//Scales location of captured image
        const int VC_SaveIniFile = 17;
        const int VC_CloseCard = 20;

        const int VC_LiveIrisUp = 42;
        const int VC_LiveIrisDown = 43;

        /// <summary>
        /// VC_SetLiveBrightness takes the level in Param1; VC_ReturnLiveBrightness gives it back as
        /// the call's result, which IrisUp_Click and IrisDown_Click copy into the brightness scroll
        /// bar.
        /// </summary>
        const int VC_SetLiveBrightness = 132;
        const int VC_ReturnLiveBrightness = 133;

        const int VC_ReturnLiveRed = 31;
        const int VC_ReturnLiveBlue = 32;
        const int VC_ReturnLiveColor = 33;
        const int VC_ReturnFlashRed = 34;
        const int VC_ReturnFlashBlue = 35;
        const int VC_ReturnFlashColor = 36;
        const int VC_ReturnFlashIris = 39;
        const int VC_ReturnCaptureSharpness = 130;//Returns the capture sharpness
        const int VC_ReturnFrameGrabberSharpness = 131;//Returns the Frame Grabber sharpness

        const int VC_ReturnCroppingWidth = 152;//Returns the cropping width
        const int VC_ReturnCroppingHeight = 153;//Returns the cropping height

        const int VC_ReturnFlashColorCorrectionType = 157;//Returns the IFCOT
	
        const int VC_ReturnAutoWhite = 134;//returns autowhite, return paint red, and return paint blue
        const int VC_ReturnRedPaint = 135;
        const int VC_ReturnBluePaint = 136;

        /// <summary>
        /// The Set codes take the new value in Param1 and ignore the other arguments, which the
        /// handlers pass as 0.
        /// </summary>
        const int VC_SetRedLive = 110;
        const int VC_SetBlueLive = 111;
        const int VC_SetColorLive = 112;
        const int VC_SetRedFlash = 113;
        const int VC_SetBlueFlash = 114;
        const int VC_SetColorFlash = 115;
        const int VC_AutoWhite = 118;
        /// <summary>
        /// Param1 is 0 for correction off and 1 for on, matching the Fluorescent Correct radio
        /// buttons.
        /// </summary>
        const int VC_SetFlashColorCorrectionType = 119;
        const int VC_SetFrameGrabberSharpness = 120;
        const int VC_SetPreviewDefaults = 27;
        const int VC_SetFlashDefaults = 28;
        /// <summary>
        /// Param1 to Param4 are crop start X, crop start Y, width and height, in that order.
        /// </summary>
        const int VC_SetCropParameters = 156;//Sets the cropping parameters

        // PTZ Commands
        const int VC_ReadZoomPosition = 300;
        const int VC_ReadPanPosition = 301;
        const int VC_ReadTiltPosition = 302;
        /// <summary>
        /// Takes the zoom position in Param1. The handlers pass values directly between this code,
        /// the result of VC_ReadZoomPosition and hScrollBarZoom's 0 to 16512 range.
        /// </summary>
        const int VC_SetZoomPosition = 303;
        const int VC_SetPanTiltCenter = 305;
        /// <summary>
        /// Takes the X and Y pixel counts from the Auto Position boxes in Param1 and Param2.
        /// </summary>
        const int VC_SetPTZPosition = 304;

        /// <summary>
        /// Param1 is the angle in degrees: 0, 90 or 270 from the Video Rotation radio buttons.
        /// </summary>
        const int VC_RotateLiveDisplay = 250;
        const int VC_MessageDrainHnd = 21;
        /// <summary>
        /// VC_DisplayCapture draws the preview into a window: Param1 is this form's handle and
        /// Param2 is OriginalSize.Width, the same x at which the Don't Save and Save Image buttons
        /// are placed.
        /// </summary>
        const int VC_DisplayCapture = 22;
        const int VC_SaveCapturedImage = 23;
        const int VC_ColorCorrectImage = 24;
        const int VC_DiscardPreviewImage = 25;

 

        //*********End of Defines used for Control()********

        enum eCameraMotion
        {
            /// <summary>
            /// Records which held-button motion is running. A MouseDown handler starts a motion
            /// only while this is None, and each MouseUp handler sets it back to None after sending
            /// the stop.
            /// </summary>
            None = 0,
            ZoomIn = 1,
            ZoomOut = 2,
            TiltUp = 3,
            TiltDown =4,
            PanLeft = 5,
            PanRight = 6
        }
        ;

        public enum eCaptureType
        {
            /// <summary>
            /// The numeric order matters: btnCapture_Click and btnSaveImage_Click treat CLIPBOARD,
            /// BMP and JPG (2 and up) as returning a status that must be at least 1, and DIB and
            /// DDB (below 2) as returning a handle that must be nonzero. Inserting a member between
            /// them changes those tests.
            /// </summary>
            DIB = 0,
            DDB = 1,   
            CLIPBOARD = 2,
            BMP = 3,
            JPG = 4
        };
        /// <summary>
        /// Live sharpness sent with VC_SetFrameGrabberSharpness. ReadCurrentParameters replaces it
        /// with the device's value and copies it into numericUpDownLiveSharpness, whose range is 1
        /// to 4.
        /// </summary>
        int FGSharpness = 3; //3 standard
        /// <summary>
        /// Sent as Param1 of each capture command. Changing numericUpDownCaptureSharpness only
        /// updates this field, so a new value takes effect at the next capture; the control's range
        /// is 200 to 999.
        /// </summary>
        int CaptureSharpness = 500;//500 standard, 999 sharpest
        /// <summary>
        /// Live display position for VC_DisplayVideo. It is set only from the H Pos and V Pos boxes
        /// in btnDisplayVideo_Click and reused by every handler that returns to live video after a
        /// capture.
        /// </summary>
        int iHPos, iVPos;
        /// <summary>
        /// eCaptureType held as an int. It is sent as Param4 of the capture command and checked
        /// afterwards to decide how ImageHandle is judged and freed; Init System resets it to
        /// CLIPBOARD.
        /// </summary>
        int iCaptureType;
        string strFlashIris;
        /// <summary>
        /// True while the flash radio button is selected. It routes the gain controls, the iris
        /// buttons and Capture to the flash commands instead of the live ones.
        /// </summary>
        bool bFlashOn = false;
        /// <summary>
        /// Remembers the Freeze button's toggle so the next click knows whether to freeze or
        /// resume.
        /// </summary>
        bool bFrozen = false;
        IntPtr hDIB;
        /// <summary>
        /// Two copies of each gain, one for live and one for flash. The same three NumericUpDown
        /// controls show whichever set matches bFlashOn, so switching mode loads the other set into
        /// them.
        /// </summary>
        int iRedGain = 0, iBlueGain = 0,iFlashRedGain = 0,iFlashBlueGain = 0;
        int iFlashColorGain = 75 ,iColorGain = 72;
        // Cropping and scaling parameters
        int iXCropStart = 5;
        int iYCropStart = 5;
        /// <summary>
        /// Scaled display width and height sent as Param3 and Param4 of VC_DisplayVideo; Init
        /// System and the rotation handlers set them equal to iHSize and iVSize.
        /// </summary>
        int iHScale = 0;
        int iVScale = 0;
        int iCapturedScaleWidth = 0; //Scales captured image
        int iCapturedScaleHeight = 0; //Scales captured image
        /// <summary>
        /// 0, 1 or 2 for slow, medium and fast. It is set by the PTZ Speed radio buttons and by
        /// ReadCurrentParameters from ReturnZoomSpeed; any other value falls to the medium command
        /// in the switch statements.
        /// </summary>
        int iPTZSpeed = 1;
        /// <summary>
        /// False until Init System creates the Dialog, and set back to false by Close System so the
        /// next Init System creates a new one.
        /// </summary>
        bool ShowImage = false;
        int CountImages = 0;
        /// <summary>
        /// Angle last chosen with the rotation radio buttons; btnDisplayVideo_Click applies its
        /// size limits only when this is 0.
        /// </summary>
        int RotationValue = 0;
        eCameraMotion CameraMotion = eCameraMotion.None;

        //Pop up windows for display
        Dialog DisplayVideoWindow;

        // Starting size of Current form for reseting size
        Size OriginalSize;

        int FlashFluorscentCorrection;
        /// <summary>
        /// Flash level shared by the iris buttons, hScrollBarFlashLevel (0 to 32) and
        /// SetFlashIrisString. The iris buttons keep it within 1 to 32.
        /// </summary>
        int FlashIrisLevel = 15;
        /// <summary>
        /// Set by SetFlashIrisString from FlashIrisLevel, climbing from 1 to 8 as the level rises.
        /// </summary>
        int FlashDistanceCompensation = 4;
        int ErrorLevel;
        /// <summary>
        /// Result of the last capture or save command: a status for CLIPBOARD, BMP and JPG, a
        /// global memory handle for DIB and a bitmap handle for DDB. The DIB and DDB handles are
        /// released later with GlobalFree or DeleteObject.
        /// </summary>
        int ImageHandle;
        /// <summary>
        /// Zoom position taken from ReturnZoomArray. Init System sends it back with
        /// VC_SetZoomPosition and shows it in the zoom scroll bar and text box.
        /// </summary>
        int iZoomPosition;

        /// <summary>
        /// Filled in one call by MelneFen_ReadReturnParameters, which receives it by reference. The
        /// fields are plain ints laid out in declaration order, so reordering or removing any of
        /// them, the reserved ones included, changes the layout the native call writes into.
        /// </summary>
        public struct structReturnValues
        {
            public int ReturnLiveRed;
            public int ReturnLiveBlue;
            public int ReturnFlashRed;
            public int ReturnFlashBlue;
            public int ReturnFlashIris;
            public int ReturnImageSharpness;
            public int ReturnCameraSharpness;
            public int ReturnAutoWhite;
            public int ReturnRedPaint;
            public int ReturnBluePaint;
            public int ReturnCropStartX;
            public int ReturnCropStartY;
            public int ReturnCropHeight;
            public int ReturnCropWidth;
            public int ReturnFlashCorrection;
            public int ReturnZoomArray;
            public int ReturnLiveIrisLevel;
            public int ReturnZoomSpeed;
            public int ReturnColorLevel;
            public int ReturnFlashColorLevel;

            public int ReturnReserved4;
            public int ReturnReserved5;
            public int ReturnReserved6;
            public int ReturnReserved7;
            };

        /// <summary>
        /// Holds the values from the last read. Only ReadCurrentParameters fills it, and it copies
        /// everything out into fields and controls at once.
        /// </summary>
        public structReturnValues ReturnValues;
        
         /// <summary>
         /// Crop width and height of the live video. They are also copied into the Dialog's own
         /// iHSize and iVSize, and they size the form and the preview buttons when a capture is
         /// shown.
         /// </summary>
         public int iHSize;
         public int iVSize;

        private System.Windows.Forms.GroupBox LivAdjustments;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button IrisDown;
        private System.Windows.Forms.Button IrisUp;
        private System.Windows.Forms.Label lblRed;
        private System.Windows.Forms.NumericUpDown RedUpDown;
        private System.Windows.Forms.Label lblBlue;
        private System.Windows.Forms.NumericUpDown BlueUpDown;
        public System.Windows.Forms.TextBox FlashIris_textbox;
        private System.Windows.Forms.Label label7;
            /// <summary>
            /// All VC_ commands go through this one entry point: Msg is the code and the four ints
            /// are its arguments. The int result is read as a status, a value such as brightness or
            /// zoom position, or an image handle, depending on the code.
            /// </summary>
            [DllImport("USB_SDK.Dll")]
            public static extern int MelneFen_Control(int Msg,int Param1,int Param2,int Param3,int Param4);
            [DllImport("USB_SDK.Dll")]
            public static extern int MelneFen_ReadReturnParameters(ref structReturnValues ReturnValues);        
 
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtVertSize;
        private System.Windows.Forms.TextBox txtHorzSize;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtVertPos;
        private System.Windows.Forms.TextBox txtHorzPos;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.NumericUpDown ColorUpDown;
        private System.Windows.Forms.Button btnFreeze;
        private System.Windows.Forms.Button btnTurnOffVideo;
        private System.Windows.Forms.Button btnInitSystem;
        private System.Windows.Forms.Button btnDisplayVideo;
        private System.Windows.Forms.RadioButton radioButtonFast;
        private System.Windows.Forms.RadioButton radioButtonPTZMed;
        private System.Windows.Forms.RadioButton radioButtonPTZSlow;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton radioButtonCaptureTypeDIB;
        private System.Windows.Forms.RadioButton radioButtonCaptureTypeClipBoard;
        private System.Windows.Forms.RadioButton radioButtonCaptureTypeJPG;
        private System.Windows.Forms.RadioButton radioButtonCaptureTypeBMP;
        private System.Windows.Forms.RadioButton radioButtonCaptureTypeDDB;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtXCrop;
        private System.Windows.Forms.TextBox txtYCrop;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtVScale;
        private System.Windows.Forms.TextBox txtHScale;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnZoomOut;
        private System.Windows.Forms.Button btnZoomIn;
        private System.Windows.Forms.Button btnCloseCard;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.NumericUpDown numericUpDownCaptureSharpness;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numericUpDownLiveSharpness;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Button btnPreviewDefaults;
        private System.Windows.Forms.Button btnShowVideo;
        private System.Windows.Forms.Button btnAutoWhite;
        private System.Windows.Forms.TextBox textBoxReturnValue;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioRawPixels;
        private System.Windows.Forms.RadioButton radioScalePixels;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtCapturedScaleHeight;
        private System.Windows.Forms.TextBox txtCapturedScaleWidth;
        private System.Windows.Forms.Button bntTiltUp;
        private System.Windows.Forms.Button btnTiltDown;
        private System.Windows.Forms.Button btnPanRight;
        private System.Windows.Forms.Button btnPanLeft;
        private System.Windows.Forms.Button btnHome;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown numericUpDownYPixels;
        private System.Windows.Forms.NumericUpDown numericUpDownXPixels;
        private System.Windows.Forms.Button btnPositionCamera;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtZoomPos;
        private System.Windows.Forms.Button btnReadZoom;
        private System.Windows.Forms.Button btnSetZoomPos;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.RadioButton radioButtonCorrectionOff;
        private System.Windows.Forms.RadioButton radioButtonCorrectionOn;
        private System.Windows.Forms.Button btnCapture;
        private System.Windows.Forms.HScrollBar hScrollBarSetLiveBrightness;
        private System.Windows.Forms.Label Brightness;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.HScrollBar hScrollBarZoom;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.VScrollBar vScrollBarBluePaint;
        private System.Windows.Forms.VScrollBar vScrollBarRedPaint;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBoxRedColorCorrection;
        private System.Windows.Forms.TextBox textBoxBlueColorCorrection;
        private System.Windows.Forms.HScrollBar hScrollBarFlashLevel;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Button btnSaveImage;
        private System.Windows.Forms.Button buttonDefaultColorCorrection;
        private System.Windows.Forms.GroupBox groupBox15;

        private System.Windows.Forms.Button btnClearDDB;
        private System.Windows.Forms.RadioButton radioPreviewOn;
        private System.Windows.Forms.RadioButton radioPreviewOff;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButtonFlashOff;
        private System.Windows.Forms.RadioButton radioButtonFlashOn;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Form1()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only a managed dispose releases components, which owns timer1 and mainMenu1. The
            // device itself is closed in Form1_Closed, not here.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnInitSystem = new System.Windows.Forms.Button();
            this.btnDisplayVideo = new System.Windows.Forms.Button();
            this.btnFreeze = new System.Windows.Forms.Button();
            this.LivAdjustments = new System.Windows.Forms.GroupBox();
            this.btnAutoWhite = new System.Windows.Forms.Button();
            this.lblColor = new System.Windows.Forms.Label();
            this.ColorUpDown = new System.Windows.Forms.NumericUpDown();
            this.lblBlue = new System.Windows.Forms.Label();
            this.BlueUpDown = new System.Windows.Forms.NumericUpDown();
            this.lblRed = new System.Windows.Forms.Label();
            this.RedUpDown = new System.Windows.Forms.NumericUpDown();
            this.btnPreviewDefaults = new System.Windows.Forms.Button();
            this.IrisDown = new System.Windows.Forms.Button();
            this.IrisUp = new System.Windows.Forms.Button();
            this.FlashIris_textbox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnTurnOffVideo = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtVScale = new System.Windows.Forms.TextBox();
            this.txtHScale = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtYCrop = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtXCrop = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtVertSize = new System.Windows.Forms.TextBox();
            this.txtHorzSize = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtVertPos = new System.Windows.Forms.TextBox();
            this.txtHorzPos = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.radioButtonFast = new System.Windows.Forms.RadioButton();
            this.radioButtonPTZMed = new System.Windows.Forms.RadioButton();
            this.radioButtonPTZSlow = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioButtonCaptureTypeBMP = new System.Windows.Forms.RadioButton();
            this.radioButtonCaptureTypeJPG = new System.Windows.Forms.RadioButton();
            this.radioButtonCaptureTypeClipBoard = new System.Windows.Forms.RadioButton();
            this.radioButtonCaptureTypeDIB = new System.Windows.Forms.RadioButton();
            this.radioButtonCaptureTypeDDB = new System.Windows.Forms.RadioButton();
            this.btnCloseCard = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnZoomOut = new System.Windows.Forms.Button();
            this.btnZoomIn = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.btnShowVideo = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.hScrollBarFlashLevel = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSetLiveBrightness = new System.Windows.Forms.HScrollBar();
            this.Brightness = new System.Windows.Forms.Label();
            this.btnCapture = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.hScrollBarZoom = new System.Windows.Forms.HScrollBar();
            this.btnHome = new System.Windows.Forms.Button();
            this.btnPanLeft = new System.Windows.Forms.Button();
            this.btnPanRight = new System.Windows.Forms.Button();
            this.btnTiltDown = new System.Windows.Forms.Button();
            this.bntTiltUp = new System.Windows.Forms.Button();
            this.numericUpDownCaptureSharpness = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDownLiveSharpness = new System.Windows.Forms.NumericUpDown();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtCapturedScaleHeight = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCapturedScaleWidth = new System.Windows.Forms.TextBox();
            this.radioScalePixels = new System.Windows.Forms.RadioButton();
            this.radioRawPixels = new System.Windows.Forms.RadioButton();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numericUpDownYPixels = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownXPixels = new System.Windows.Forms.NumericUpDown();
            this.btnPositionCamera = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtZoomPos = new System.Windows.Forms.TextBox();
            this.btnReadZoom = new System.Windows.Forms.Button();
            this.btnSetZoomPos = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.radioButtonCorrectionOn = new System.Windows.Forms.RadioButton();
            this.radioButtonCorrectionOff = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.vScrollBarBluePaint = new System.Windows.Forms.VScrollBar();
            this.vScrollBarRedPaint = new System.Windows.Forms.VScrollBar();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.buttonDefaultColorCorrection = new System.Windows.Forms.Button();
            this.textBoxBlueColorCorrection = new System.Windows.Forms.TextBox();
            this.textBoxRedColorCorrection = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.radioPreviewOff = new System.Windows.Forms.RadioButton();
            this.radioPreviewOn = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonFlashOn = new System.Windows.Forms.RadioButton();
            this.radioButtonFlashOff = new System.Windows.Forms.RadioButton();
            this.btnSaveImage = new System.Windows.Forms.Button();
            this.btnClearDDB = new System.Windows.Forms.Button();
            this.textBoxReturnValue = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.LivAdjustments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ColorUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BlueUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RedUpDown)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCaptureSharpness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLiveSharpness)).BeginInit();
            this.groupBox11.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYPixels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXPixels)).BeginInit();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnInitSystem
            // 
            this.btnInitSystem.Location = new System.Drawing.Point(8, 17);
            this.btnInitSystem.Name = "btnInitSystem";
            this.btnInitSystem.Size = new System.Drawing.Size(88, 21);
            this.btnInitSystem.TabIndex = 0;
            this.btnInitSystem.Text = "Init System";
            this.btnInitSystem.Click += new System.EventHandler(this.btnInitSystem_Click);
            // 
            // btnDisplayVideo
            // 
            this.btnDisplayVideo.Enabled = false;
            this.btnDisplayVideo.Location = new System.Drawing.Point(8, 224);
            this.btnDisplayVideo.Name = "btnDisplayVideo";
            this.btnDisplayVideo.Size = new System.Drawing.Size(104, 23);
            this.btnDisplayVideo.TabIndex = 1;
            this.btnDisplayVideo.Text = "Display Video";
            this.btnDisplayVideo.Click += new System.EventHandler(this.btnDisplayVideo_Click);
            // 
            // btnFreeze
            // 
            this.btnFreeze.Enabled = false;
            this.btnFreeze.Location = new System.Drawing.Point(8, 64);
            this.btnFreeze.Name = "btnFreeze";
            this.btnFreeze.Size = new System.Drawing.Size(88, 18);
            this.btnFreeze.TabIndex = 2;
            this.btnFreeze.Text = "Freeze";
            this.btnFreeze.Click += new System.EventHandler(this.btnFreeze_Click);
            // 
            // LivAdjustments
            // 
            this.LivAdjustments.Controls.Add(this.btnAutoWhite);
            this.LivAdjustments.Controls.Add(this.lblColor);
            this.LivAdjustments.Controls.Add(this.ColorUpDown);
            this.LivAdjustments.Controls.Add(this.lblBlue);
            this.LivAdjustments.Controls.Add(this.BlueUpDown);
            this.LivAdjustments.Controls.Add(this.lblRed);
            this.LivAdjustments.Controls.Add(this.RedUpDown);
            this.LivAdjustments.Controls.Add(this.btnPreviewDefaults);
            this.LivAdjustments.Location = new System.Drawing.Point(184, 112);
            this.LivAdjustments.Name = "LivAdjustments";
            this.LivAdjustments.Size = new System.Drawing.Size(128, 176);
            this.LivAdjustments.TabIndex = 19;
            this.LivAdjustments.TabStop = false;
            this.LivAdjustments.Text = "Color Adjustments";
            // 
            // btnAutoWhite
            // 
            this.btnAutoWhite.Location = new System.Drawing.Point(16, 96);
            this.btnAutoWhite.Name = "btnAutoWhite";
            this.btnAutoWhite.Size = new System.Drawing.Size(88, 18);
            this.btnAutoWhite.TabIndex = 31;
            this.btnAutoWhite.Text = "Auto White";
            this.btnAutoWhite.Click += new System.EventHandler(this.btnAutoWhite_Click);
            // 
            // lblColor
            // 
            this.lblColor.Location = new System.Drawing.Point(8, 64);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(64, 16);
            this.lblColor.TabIndex = 24;
            this.lblColor.Text = "Live Color";
            // 
            // ColorUpDown
            // 
            this.ColorUpDown.Location = new System.Drawing.Point(72, 64);
            this.ColorUpDown.Minimum = new System.Decimal(new int[] {
            25,
            0,
            0,
            -2147483648});
            this.ColorUpDown.Name = "ColorUpDown";
            this.ColorUpDown.ReadOnly = true;
            this.ColorUpDown.Size = new System.Drawing.Size(40, 20);
            this.ColorUpDown.TabIndex = 23;
            this.ColorUpDown.Value = new System.Decimal(new int[] {
            25,
            0,
            0,
            0});
            this.ColorUpDown.ValueChanged += new System.EventHandler(this.LiveColorUpDown_ValueChanged);
            // 
            // lblBlue
            // 
            this.lblBlue.Location = new System.Drawing.Point(8, 40);
            this.lblBlue.Name = "lblBlue";
            this.lblBlue.Size = new System.Drawing.Size(64, 16);
            this.lblBlue.TabIndex = 22;
            this.lblBlue.Text = "Live Blue";
            // 
            // BlueUpDown
            // 
            this.BlueUpDown.Location = new System.Drawing.Point(72, 40);
            this.BlueUpDown.Maximum = new System.Decimal(new int[] {
            25,
            0,
            0,
            0});
            this.BlueUpDown.Minimum = new System.Decimal(new int[] {
            25,
            0,
            0,
            -2147483648});
            this.BlueUpDown.Name = "BlueUpDown";
            this.BlueUpDown.ReadOnly = true;
            this.BlueUpDown.Size = new System.Drawing.Size(40, 20);
            this.BlueUpDown.TabIndex = 21;
            this.BlueUpDown.Value = new System.Decimal(new int[] {
            2,
            0,
            0,
            0});
            this.BlueUpDown.ValueChanged += new System.EventHandler(this.LiveBlueUpDown_ValueChanged_1);
            // 
            // lblRed
            // 
            this.lblRed.Location = new System.Drawing.Point(8, 16);
            this.lblRed.Name = "lblRed";
            this.lblRed.Size = new System.Drawing.Size(64, 16);
            this.lblRed.TabIndex = 20;
            this.lblRed.Text = "Live Red";
            // 
            // RedUpDown
            // 
            this.RedUpDown.Location = new System.Drawing.Point(72, 16);
            this.RedUpDown.Maximum = new System.Decimal(new int[] {
            25,
            0,
            0,
            0});
            this.RedUpDown.Minimum = new System.Decimal(new int[] {
            25,
            0,
            0,
            -2147483648});
            this.RedUpDown.Name = "RedUpDown";
            this.RedUpDown.ReadOnly = true;
            this.RedUpDown.Size = new System.Drawing.Size(40, 20);
            this.RedUpDown.TabIndex = 19;
            this.RedUpDown.Value = new System.Decimal(new int[] {
            6,
            0,
            0,
            0});
            this.RedUpDown.ValueChanged += new System.EventHandler(this.LiveRedUpDown_ValueChanged);
            // 
            // btnPreviewDefaults
            // 
            this.btnPreviewDefaults.Location = new System.Drawing.Point(16, 136);
            this.btnPreviewDefaults.Name = "btnPreviewDefaults";
            this.btnPreviewDefaults.Size = new System.Drawing.Size(91, 18);
            this.btnPreviewDefaults.TabIndex = 22;
            this.btnPreviewDefaults.Text = "Preview Defaults";
            this.btnPreviewDefaults.Click += new System.EventHandler(this.btnPreviewDefaults_Click);
            // 
            // IrisDown
            // 
            this.IrisDown.Location = new System.Drawing.Point(8, 56);
            this.IrisDown.Name = "IrisDown";
            this.IrisDown.Size = new System.Drawing.Size(88, 18);
            this.IrisDown.TabIndex = 26;
            this.IrisDown.Text = "Live Darker";
            this.IrisDown.Click += new System.EventHandler(this.IrisDown_Click);
            // 
            // IrisUp
            // 
            this.IrisUp.Location = new System.Drawing.Point(8, 24);
            this.IrisUp.Name = "IrisUp";
            this.IrisUp.Size = new System.Drawing.Size(88, 18);
            this.IrisUp.TabIndex = 25;
            this.IrisUp.Text = "Live Brighter";
            this.IrisUp.Click += new System.EventHandler(this.IrisUp_Click);
            // 
            // FlashIris_textbox
            // 
            this.FlashIris_textbox.Location = new System.Drawing.Point(24, 168);
            this.FlashIris_textbox.Name = "FlashIris_textbox";
            this.FlashIris_textbox.Size = new System.Drawing.Size(80, 20);
            this.FlashIris_textbox.TabIndex = 29;
            this.FlashIris_textbox.TabStop = false;
            this.FlashIris_textbox.Text = "Flash Iris Level";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(18, 122);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 11);
            this.label7.TabIndex = 30;
            this.label7.Text = "Flash Iris Level";
            // 
            // btnTurnOffVideo
            // 
            this.btnTurnOffVideo.Enabled = false;
            this.btnTurnOffVideo.Location = new System.Drawing.Point(8, 16);
            this.btnTurnOffVideo.Name = "btnTurnOffVideo";
            this.btnTurnOffVideo.Size = new System.Drawing.Size(88, 18);
            this.btnTurnOffVideo.TabIndex = 25;
            this.btnTurnOffVideo.Text = "Turn off Video";
            this.btnTurnOffVideo.Click += new System.EventHandler(this.btnTurnOffVideo_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(24, 624);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(16, 28);
            this.btnClear.TabIndex = 28;
            this.btnClear.Text = "Don't Save";
            this.btnClear.Visible = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.txtVScale);
            this.groupBox4.Controls.Add(this.txtHScale);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.txtYCrop);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.txtXCrop);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.txtVertSize);
            this.groupBox4.Controls.Add(this.txtHorzSize);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.txtVertPos);
            this.groupBox4.Controls.Add(this.txtHorzPos);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.btnDisplayVideo);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Location = new System.Drawing.Point(176, 376);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(128, 264);
            this.groupBox4.TabIndex = 29;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Display Video";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 188);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 40;
            this.label3.Text = "VScale";
            // 
            // txtVScale
            // 
            this.txtVScale.Location = new System.Drawing.Point(56, 188);
            this.txtVScale.Name = "txtVScale";
            this.txtVScale.Size = new System.Drawing.Size(48, 20);
            this.txtVScale.TabIndex = 41;
            this.txtVScale.TabStop = false;
            this.txtVScale.Text = "237";
            // 
            // txtHScale
            // 
            this.txtHScale.Location = new System.Drawing.Point(56, 165);
            this.txtHScale.Name = "txtHScale";
            this.txtHScale.Size = new System.Drawing.Size(48, 20);
            this.txtHScale.TabIndex = 38;
            this.txtHScale.TabStop = false;
            this.txtHScale.Text = "311";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(9, 165);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 16);
            this.label4.TabIndex = 39;
            this.label4.Text = "HScale";
            // 
            // txtYCrop
            // 
            this.txtYCrop.Location = new System.Drawing.Point(56, 91);
            this.txtYCrop.Name = "txtYCrop";
            this.txtYCrop.Size = new System.Drawing.Size(48, 20);
            this.txtYCrop.TabIndex = 37;
            this.txtYCrop.TabStop = false;
            this.txtYCrop.Text = "2";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 36;
            this.label2.Text = "YCrop";
            // 
            // txtXCrop
            // 
            this.txtXCrop.Location = new System.Drawing.Point(56, 67);
            this.txtXCrop.Name = "txtXCrop";
            this.txtXCrop.Size = new System.Drawing.Size(48, 20);
            this.txtXCrop.TabIndex = 35;
            this.txtXCrop.TabStop = false;
            this.txtXCrop.Text = "9";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.TabIndex = 34;
            this.label1.Text = "XCrop";
            // 
            // txtVertSize
            // 
            this.txtVertSize.Location = new System.Drawing.Point(56, 41);
            this.txtVertSize.Name = "txtVertSize";
            this.txtVertSize.Size = new System.Drawing.Size(48, 20);
            this.txtVertSize.TabIndex = 3;
            this.txtVertSize.TabStop = false;
            this.txtVertSize.Text = "475";
            // 
            // txtHorzSize
            // 
            this.txtHorzSize.Location = new System.Drawing.Point(56, 16);
            this.txtHorzSize.Name = "txtHorzSize";
            this.txtHorzSize.Size = new System.Drawing.Size(48, 20);
            this.txtHorzSize.TabIndex = 0;
            this.txtHorzSize.TabStop = false;
            this.txtHorzSize.Text = "622";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 141);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 16);
            this.label11.TabIndex = 32;
            this.label11.Text = "V Pos";
            // 
            // txtVertPos
            // 
            this.txtVertPos.Location = new System.Drawing.Point(56, 141);
            this.txtVertPos.Name = "txtVertPos";
            this.txtVertPos.Size = new System.Drawing.Size(48, 20);
            this.txtVertPos.TabIndex = 33;
            this.txtVertPos.TabStop = false;
            this.txtVertPos.Text = "40";
            // 
            // txtHorzPos
            // 
            this.txtHorzPos.Location = new System.Drawing.Point(56, 115);
            this.txtHorzPos.Name = "txtHorzPos";
            this.txtHorzPos.Size = new System.Drawing.Size(48, 20);
            this.txtHorzPos.TabIndex = 30;
            this.txtHorzPos.TabStop = false;
            this.txtHorzPos.Text = "140";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 115);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 16);
            this.label12.TabIndex = 31;
            this.label12.Text = "H Pos";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 16);
            this.label9.TabIndex = 1;
            this.label9.Text = "H Pixels";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 41);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 16);
            this.label10.TabIndex = 2;
            this.label10.Text = "V Pixels";
            // 
            // radioButtonFast
            // 
            this.radioButtonFast.Location = new System.Drawing.Point(89, 17);
            this.radioButtonFast.Name = "radioButtonFast";
            this.radioButtonFast.Size = new System.Drawing.Size(44, 16);
            this.radioButtonFast.TabIndex = 2;
            this.radioButtonFast.Text = "Fast";
            this.radioButtonFast.CheckedChanged += new System.EventHandler(this.radioButtonFast_CheckedChanged);
            // 
            // radioButtonPTZMed
            // 
            this.radioButtonPTZMed.Checked = true;
            this.radioButtonPTZMed.Location = new System.Drawing.Point(48, 17);
            this.radioButtonPTZMed.Name = "radioButtonPTZMed";
            this.radioButtonPTZMed.Size = new System.Drawing.Size(44, 16);
            this.radioButtonPTZMed.TabIndex = 1;
            this.radioButtonPTZMed.TabStop = true;
            this.radioButtonPTZMed.Text = "Med";
            this.radioButtonPTZMed.CheckedChanged += new System.EventHandler(this.radioButtonPTZMed_CheckedChanged);
            // 
            // radioButtonPTZSlow
            // 
            this.radioButtonPTZSlow.Location = new System.Drawing.Point(3, 17);
            this.radioButtonPTZSlow.Name = "radioButtonPTZSlow";
            this.radioButtonPTZSlow.Size = new System.Drawing.Size(47, 15);
            this.radioButtonPTZSlow.TabIndex = 0;
            this.radioButtonPTZSlow.Text = "Slow";
            this.radioButtonPTZSlow.CheckedChanged += new System.EventHandler(this.radioButtonPTZSlow_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonFast);
            this.groupBox1.Controls.Add(this.radioButtonPTZMed);
            this.groupBox1.Controls.Add(this.radioButtonPTZSlow);
            this.groupBox1.Location = new System.Drawing.Point(8, 200);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(142, 40);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PTZ Speed";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioButtonCaptureTypeBMP);
            this.groupBox5.Controls.Add(this.radioButtonCaptureTypeJPG);
            this.groupBox5.Controls.Add(this.radioButtonCaptureTypeClipBoard);
            this.groupBox5.Controls.Add(this.radioButtonCaptureTypeDIB);
            this.groupBox5.Controls.Add(this.radioButtonCaptureTypeDDB);
            this.groupBox5.Location = new System.Drawing.Point(8, 224);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(96, 120);
            this.groupBox5.TabIndex = 32;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Capture Type";
            // 
            // radioButtonCaptureTypeBMP
            // 
            this.radioButtonCaptureTypeBMP.Location = new System.Drawing.Point(8, 80);
            this.radioButtonCaptureTypeBMP.Name = "radioButtonCaptureTypeBMP";
            this.radioButtonCaptureTypeBMP.Size = new System.Drawing.Size(48, 24);
            this.radioButtonCaptureTypeBMP.TabIndex = 4;
            this.radioButtonCaptureTypeBMP.Text = "BMP";
            this.radioButtonCaptureTypeBMP.CheckedChanged += new System.EventHandler(this.radioButtonCaptureTypeBMP_CheckedChanged);
            // 
            // radioButtonCaptureTypeJPG
            // 
            this.radioButtonCaptureTypeJPG.Location = new System.Drawing.Point(8, 64);
            this.radioButtonCaptureTypeJPG.Name = "radioButtonCaptureTypeJPG";
            this.radioButtonCaptureTypeJPG.Size = new System.Drawing.Size(48, 24);
            this.radioButtonCaptureTypeJPG.TabIndex = 3;
            this.radioButtonCaptureTypeJPG.Text = "JPG";
            this.radioButtonCaptureTypeJPG.CheckedChanged += new System.EventHandler(this.radioButtonCaptureTypeJPG_CheckedChanged);
            // 
            // radioButtonCaptureTypeClipBoard
            // 
            this.radioButtonCaptureTypeClipBoard.Checked = true;
            this.radioButtonCaptureTypeClipBoard.Location = new System.Drawing.Point(8, 48);
            this.radioButtonCaptureTypeClipBoard.Name = "radioButtonCaptureTypeClipBoard";
            this.radioButtonCaptureTypeClipBoard.Size = new System.Drawing.Size(72, 24);
            this.radioButtonCaptureTypeClipBoard.TabIndex = 2;
            this.radioButtonCaptureTypeClipBoard.TabStop = true;
            this.radioButtonCaptureTypeClipBoard.Text = "Clipboard";
            this.radioButtonCaptureTypeClipBoard.CheckedChanged += new System.EventHandler(this.radioButtonCaptureTypeClipBoard_CheckedChanged);
            // 
            // radioButtonCaptureTypeDIB
            // 
            this.radioButtonCaptureTypeDIB.Location = new System.Drawing.Point(8, 32);
            this.radioButtonCaptureTypeDIB.Name = "radioButtonCaptureTypeDIB";
            this.radioButtonCaptureTypeDIB.Size = new System.Drawing.Size(48, 24);
            this.radioButtonCaptureTypeDIB.TabIndex = 1;
            this.radioButtonCaptureTypeDIB.Text = "DIB";
            this.radioButtonCaptureTypeDIB.CheckedChanged += new System.EventHandler(this.radioButtonCaptureTypeDIB_CheckedChanged);
            // 
            // radioButtonCaptureTypeDDB
            // 
            this.radioButtonCaptureTypeDDB.Location = new System.Drawing.Point(8, 16);
            this.radioButtonCaptureTypeDDB.Name = "radioButtonCaptureTypeDDB";
            this.radioButtonCaptureTypeDDB.Size = new System.Drawing.Size(88, 24);
            this.radioButtonCaptureTypeDDB.TabIndex = 0;
            this.radioButtonCaptureTypeDDB.Text = ".NET (DDB)";
            this.radioButtonCaptureTypeDDB.CheckedChanged += new System.EventHandler(this.radioButtonCaptureDDB_CheckedChanged);
            // 
            // btnCloseCard
            // 
            this.btnCloseCard.Enabled = false;
            this.btnCloseCard.Location = new System.Drawing.Point(8, 56);
            this.btnCloseCard.Name = "btnCloseCard";
            this.btnCloseCard.Size = new System.Drawing.Size(88, 21);
            this.btnCloseCard.TabIndex = 26;
            this.btnCloseCard.Text = "Close System";
            this.btnCloseCard.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Enabled = false;
            this.btnZoomOut.Location = new System.Drawing.Point(80, 16);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(64, 17);
            this.btnZoomOut.TabIndex = 39;
            this.btnZoomOut.Text = "Zoom Out";
            this.btnZoomOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button8_MouseUp);
            this.btnZoomOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoomOut_MouseDown);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Enabled = false;
            this.btnZoomIn.Location = new System.Drawing.Point(10, 16);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(65, 17);
            this.btnZoomIn.TabIndex = 38;
            this.btnZoomIn.Text = "Zoom In";
            this.btnZoomIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button8_MouseUp);
            this.btnZoomIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoomIn_MouseDown);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.radioButton3);
            this.groupBox6.Controls.Add(this.radioButton2);
            this.groupBox6.Controls.Add(this.radioButton1);
            this.groupBox6.Enabled = false;
            this.groupBox6.Location = new System.Drawing.Point(8, 560);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(160, 48);
            this.groupBox6.TabIndex = 41;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Video Rotation";
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(104, 16);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(48, 24);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Text = "270";
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged_1);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(64, 16);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(48, 24);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "90";
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged_1);
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(24, 16);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(32, 24);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "0";
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged_1);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(272, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(10, 10);
            this.pictureBox1.TabIndex = 42;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnCloseCard);
            this.groupBox7.Controls.Add(this.btnInitSystem);
            this.groupBox7.Location = new System.Drawing.Point(8, 8);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(104, 88);
            this.groupBox7.TabIndex = 47;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Init & Quit";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.btnTurnOffVideo);
            this.groupBox8.Controls.Add(this.btnShowVideo);
            this.groupBox8.Controls.Add(this.btnFreeze);
            this.groupBox8.Location = new System.Drawing.Point(176, 8);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(104, 96);
            this.groupBox8.TabIndex = 48;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Video Modes";
            // 
            // btnShowVideo
            // 
            this.btnShowVideo.Location = new System.Drawing.Point(8, 40);
            this.btnShowVideo.Name = "btnShowVideo";
            this.btnShowVideo.Size = new System.Drawing.Size(88, 18);
            this.btnShowVideo.TabIndex = 49;
            this.btnShowVideo.Text = "Show Video";
            this.btnShowVideo.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.hScrollBarFlashLevel);
            this.groupBox9.Controls.Add(this.IrisUp);
            this.groupBox9.Controls.Add(this.IrisDown);
            this.groupBox9.Controls.Add(this.groupBox5);
            this.groupBox9.Controls.Add(this.FlashIris_textbox);
            this.groupBox9.Controls.Add(this.label7);
            this.groupBox9.Controls.Add(this.hScrollBarSetLiveBrightness);
            this.groupBox9.Controls.Add(this.Brightness);
            this.groupBox9.Location = new System.Drawing.Point(320, 16);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(120, 360);
            this.groupBox9.TabIndex = 49;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Capture & Brightness";
            // 
            // hScrollBarFlashLevel
            // 
            this.hScrollBarFlashLevel.LargeChange = 1;
            this.hScrollBarFlashLevel.Location = new System.Drawing.Point(0, 144);
            this.hScrollBarFlashLevel.Maximum = 32;
            this.hScrollBarFlashLevel.Name = "hScrollBarFlashLevel";
            this.hScrollBarFlashLevel.Size = new System.Drawing.Size(112, 16);
            this.hScrollBarFlashLevel.TabIndex = 61;
            this.hScrollBarFlashLevel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarFlashLevel_Scroll);
            // 
            // hScrollBarSetLiveBrightness
            // 
            this.hScrollBarSetLiveBrightness.LargeChange = 1;
            this.hScrollBarSetLiveBrightness.Location = new System.Drawing.Point(0, 96);
            this.hScrollBarSetLiveBrightness.Maximum = 15;
            this.hScrollBarSetLiveBrightness.Name = "hScrollBarSetLiveBrightness";
            this.hScrollBarSetLiveBrightness.Size = new System.Drawing.Size(112, 16);
            this.hScrollBarSetLiveBrightness.TabIndex = 59;
            this.hScrollBarSetLiveBrightness.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarSetLiveBrightness_Scroll);
            // 
            // Brightness
            // 
            this.Brightness.Location = new System.Drawing.Point(24, 80);
            this.Brightness.Name = "Brightness";
            this.Brightness.Size = new System.Drawing.Size(72, 16);
            this.Brightness.TabIndex = 60;
            this.Brightness.Text = "Live Bright";
            // 
            // btnCapture
            // 
            this.btnCapture.Enabled = false;
            this.btnCapture.Location = new System.Drawing.Point(152, 16);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(184, 22);
            this.btnCapture.TabIndex = 27;
            this.btnCapture.Text = "Live Capture ";
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label17);
            this.groupBox10.Controls.Add(this.hScrollBarZoom);
            this.groupBox10.Controls.Add(this.btnHome);
            this.groupBox10.Controls.Add(this.btnPanLeft);
            this.groupBox10.Controls.Add(this.btnPanRight);
            this.groupBox10.Controls.Add(this.btnTiltDown);
            this.groupBox10.Controls.Add(this.bntTiltUp);
            this.groupBox10.Controls.Add(this.btnZoomIn);
            this.groupBox10.Controls.Add(this.btnZoomOut);
            this.groupBox10.Controls.Add(this.groupBox1);
            this.groupBox10.Location = new System.Drawing.Point(8, 104);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(160, 248);
            this.groupBox10.TabIndex = 50;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Manual Position";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(40, 48);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 16);
            this.label17.TabIndex = 55;
            this.label17.Text = "Zoom Control";
            // 
            // hScrollBarZoom
            // 
            this.hScrollBarZoom.LargeChange = 200;
            this.hScrollBarZoom.Location = new System.Drawing.Point(16, 72);
            this.hScrollBarZoom.Maximum = 16512;
            this.hScrollBarZoom.Name = "hScrollBarZoom";
            this.hScrollBarZoom.Size = new System.Drawing.Size(128, 17);
            this.hScrollBarZoom.SmallChange = 200;
            this.hScrollBarZoom.TabIndex = 54;
            this.hScrollBarZoom.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarZoom_Scroll);
            // 
            // btnHome
            // 
            this.btnHome.Location = new System.Drawing.Point(8, 176);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(136, 16);
            this.btnHome.TabIndex = 53;
            this.btnHome.Text = "Home";
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // btnPanLeft
            // 
            this.btnPanLeft.Location = new System.Drawing.Point(8, 152);
            this.btnPanLeft.Name = "btnPanLeft";
            this.btnPanLeft.Size = new System.Drawing.Size(65, 17);
            this.btnPanLeft.TabIndex = 52;
            this.btnPanLeft.Text = "Pan Left";
            this.btnPanLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPanLeft_MouseUp);
            this.btnPanLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPanLeft_MouseDown);
            // 
            // btnPanRight
            // 
            this.btnPanRight.Location = new System.Drawing.Point(80, 152);
            this.btnPanRight.Name = "btnPanRight";
            this.btnPanRight.Size = new System.Drawing.Size(65, 17);
            this.btnPanRight.TabIndex = 51;
            this.btnPanRight.Text = "Pan Right";
            this.btnPanRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPanRight_MouseUp);
            this.btnPanRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPanRight_MouseDown);
            // 
            // btnTiltDown
            // 
            this.btnTiltDown.Location = new System.Drawing.Point(80, 112);
            this.btnTiltDown.Name = "btnTiltDown";
            this.btnTiltDown.Size = new System.Drawing.Size(65, 17);
            this.btnTiltDown.TabIndex = 49;
            this.btnTiltDown.Text = "Tilt Dn";
            this.btnTiltDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTiltDown_MouseUp);
            this.btnTiltDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTiltDown_MouseDown);
            // 
            // bntTiltUp
            // 
            this.bntTiltUp.Location = new System.Drawing.Point(10, 112);
            this.bntTiltUp.Name = "bntTiltUp";
            this.bntTiltUp.Size = new System.Drawing.Size(65, 17);
            this.bntTiltUp.TabIndex = 48;
            this.bntTiltUp.Text = "TiltUp";
            this.bntTiltUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bntTiltUp_MouseUp);
            this.bntTiltUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bntTiltUp_MouseDown);
            // 
            // numericUpDownCaptureSharpness
            // 
            this.numericUpDownCaptureSharpness.Location = new System.Drawing.Point(32, 40);
            this.numericUpDownCaptureSharpness.Maximum = new System.Decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownCaptureSharpness.Minimum = new System.Decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDownCaptureSharpness.Name = "numericUpDownCaptureSharpness";
            this.numericUpDownCaptureSharpness.ReadOnly = true;
            this.numericUpDownCaptureSharpness.Size = new System.Drawing.Size(48, 20);
            this.numericUpDownCaptureSharpness.TabIndex = 51;
            this.numericUpDownCaptureSharpness.TabStop = false;
            this.numericUpDownCaptureSharpness.Value = new System.Decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDownCaptureSharpness.ValueChanged += new System.EventHandler(this.numericUpDownCaptureSharpness_ValueChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 16);
            this.label5.TabIndex = 52;
            this.label5.Text = "Capture Sharpness";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(13, 72);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(104, 16);
            this.label14.TabIndex = 53;
            this.label14.Text = "Live Sharpness";
            // 
            // numericUpDownLiveSharpness
            // 
            this.numericUpDownLiveSharpness.Location = new System.Drawing.Point(32, 88);
            this.numericUpDownLiveSharpness.Maximum = new System.Decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDownLiveSharpness.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLiveSharpness.Name = "numericUpDownLiveSharpness";
            this.numericUpDownLiveSharpness.ReadOnly = true;
            this.numericUpDownLiveSharpness.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownLiveSharpness.TabIndex = 54;
            this.numericUpDownLiveSharpness.Value = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLiveSharpness.ValueChanged += new System.EventHandler(this.numericUpDownLiveSharpness_ValueChanged);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label5);
            this.groupBox11.Controls.Add(this.numericUpDownCaptureSharpness);
            this.groupBox11.Controls.Add(this.label14);
            this.groupBox11.Controls.Add(this.numericUpDownLiveSharpness);
            this.groupBox11.Location = new System.Drawing.Point(320, 400);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(120, 120);
            this.groupBox11.TabIndex = 55;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Sharpness";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtCapturedScaleHeight);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtCapturedScaleWidth);
            this.groupBox2.Controls.Add(this.radioScalePixels);
            this.groupBox2.Controls.Add(this.radioRawPixels);
            this.groupBox2.Location = new System.Drawing.Point(312, 536);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(128, 104);
            this.groupBox2.TabIndex = 56;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Captured Image Size";
            // 
            // txtCapturedScaleHeight
            // 
            this.txtCapturedScaleHeight.Enabled = false;
            this.txtCapturedScaleHeight.Location = new System.Drawing.Point(71, 76);
            this.txtCapturedScaleHeight.Name = "txtCapturedScaleHeight";
            this.txtCapturedScaleHeight.Size = new System.Drawing.Size(40, 20);
            this.txtCapturedScaleHeight.TabIndex = 5;
            this.txtCapturedScaleHeight.TabStop = false;
            this.txtCapturedScaleHeight.Text = "0";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(72, 60);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(37, 17);
            this.label15.TabIndex = 4;
            this.label15.Text = "Height";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(11, 58);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 17);
            this.label8.TabIndex = 3;
            this.label8.Text = "Width";
            // 
            // txtCapturedScaleWidth
            // 
            this.txtCapturedScaleWidth.Enabled = false;
            this.txtCapturedScaleWidth.Location = new System.Drawing.Point(14, 74);
            this.txtCapturedScaleWidth.Name = "txtCapturedScaleWidth";
            this.txtCapturedScaleWidth.Size = new System.Drawing.Size(40, 20);
            this.txtCapturedScaleWidth.TabIndex = 2;
            this.txtCapturedScaleWidth.TabStop = false;
            this.txtCapturedScaleWidth.Text = "0";
            // 
            // radioScalePixels
            // 
            this.radioScalePixels.Location = new System.Drawing.Point(8, 40);
            this.radioScalePixels.Name = "radioScalePixels";
            this.radioScalePixels.Size = new System.Drawing.Size(80, 14);
            this.radioScalePixels.TabIndex = 1;
            this.radioScalePixels.Text = "Scale Pixels";
            this.radioScalePixels.CheckedChanged += new System.EventHandler(this.radioScalePixels_CheckedChanged);
            // 
            // radioRawPixels
            // 
            this.radioRawPixels.Checked = true;
            this.radioRawPixels.Enabled = false;
            this.radioRawPixels.Location = new System.Drawing.Point(8, 19);
            this.radioRawPixels.Name = "radioRawPixels";
            this.radioRawPixels.Size = new System.Drawing.Size(80, 14);
            this.radioRawPixels.TabIndex = 0;
            this.radioRawPixels.TabStop = true;
            this.radioRawPixels.Text = "Raw Pixels";
            this.radioRawPixels.CheckedChanged += new System.EventHandler(this.radioRawPixels_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.numericUpDownYPixels);
            this.groupBox3.Controls.Add(this.numericUpDownXPixels);
            this.groupBox3.Controls.Add(this.btnPositionCamera);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.txtZoomPos);
            this.groupBox3.Controls.Add(this.btnReadZoom);
            this.groupBox3.Controls.Add(this.btnSetZoomPos);
            this.groupBox3.Location = new System.Drawing.Point(8, 368);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(160, 176);
            this.groupBox3.TabIndex = 57;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Auto Position";
            // 
            // numericUpDownYPixels
            // 
            this.numericUpDownYPixels.Location = new System.Drawing.Point(96, 112);
            this.numericUpDownYPixels.Maximum = new System.Decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numericUpDownYPixels.Minimum = new System.Decimal(new int[] {
            600,
            0,
            0,
            -2147483648});
            this.numericUpDownYPixels.Name = "numericUpDownYPixels";
            this.numericUpDownYPixels.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownYPixels.TabIndex = 69;
            // 
            // numericUpDownXPixels
            // 
            this.numericUpDownXPixels.Location = new System.Drawing.Point(24, 112);
            this.numericUpDownXPixels.Maximum = new System.Decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numericUpDownXPixels.Minimum = new System.Decimal(new int[] {
            600,
            0,
            0,
            -2147483648});
            this.numericUpDownXPixels.Name = "numericUpDownXPixels";
            this.numericUpDownXPixels.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownXPixels.TabIndex = 68;
            // 
            // btnPositionCamera
            // 
            this.btnPositionCamera.Location = new System.Drawing.Point(16, 136);
            this.btnPositionCamera.Name = "btnPositionCamera";
            this.btnPositionCamera.Size = new System.Drawing.Size(136, 21);
            this.btnPositionCamera.TabIndex = 67;
            this.btnPositionCamera.Text = "Position Camera";
            this.btnPositionCamera.Click += new System.EventHandler(this.btnPositionCamera_Click);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(95, 93);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(45, 14);
            this.label16.TabIndex = 64;
            this.label16.Text = "Y Pixels";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(23, 93);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 14);
            this.label6.TabIndex = 63;
            this.label6.Text = "X Pixels";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(38, 18);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 16);
            this.label13.TabIndex = 62;
            this.label13.Text = "Zoom Position";
            // 
            // txtZoomPos
            // 
            this.txtZoomPos.Location = new System.Drawing.Point(43, 36);
            this.txtZoomPos.Name = "txtZoomPos";
            this.txtZoomPos.Size = new System.Drawing.Size(72, 20);
            this.txtZoomPos.TabIndex = 59;
            this.txtZoomPos.Text = "0";
            // 
            // btnReadZoom
            // 
            this.btnReadZoom.Location = new System.Drawing.Point(5, 64);
            this.btnReadZoom.Name = "btnReadZoom";
            this.btnReadZoom.Size = new System.Drawing.Size(71, 19);
            this.btnReadZoom.TabIndex = 60;
            this.btnReadZoom.Text = "Read Zoom";
            this.btnReadZoom.Click += new System.EventHandler(this.btnReadZoom_Click);
            // 
            // btnSetZoomPos
            // 
            this.btnSetZoomPos.Location = new System.Drawing.Point(88, 64);
            this.btnSetZoomPos.Name = "btnSetZoomPos";
            this.btnSetZoomPos.Size = new System.Drawing.Size(64, 19);
            this.btnSetZoomPos.TabIndex = 61;
            this.btnSetZoomPos.Text = "Set Zoom";
            this.btnSetZoomPos.Click += new System.EventHandler(this.btnSetZoomPos_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.radioButtonCorrectionOn);
            this.groupBox12.Controls.Add(this.radioButtonCorrectionOff);
            this.groupBox12.Location = new System.Drawing.Point(176, 312);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(136, 48);
            this.groupBox12.TabIndex = 58;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Fluorescent  Correct ";
            // 
            // radioButtonCorrectionOn
            // 
            this.radioButtonCorrectionOn.Location = new System.Drawing.Point(80, 24);
            this.radioButtonCorrectionOn.Name = "radioButtonCorrectionOn";
            this.radioButtonCorrectionOn.Size = new System.Drawing.Size(40, 16);
            this.radioButtonCorrectionOn.TabIndex = 1;
            this.radioButtonCorrectionOn.Text = "On";
            this.radioButtonCorrectionOn.CheckedChanged += new System.EventHandler(this.radioButtonCorrectionOn_CheckedChanged);
            // 
            // radioButtonCorrectionOff
            // 
            this.radioButtonCorrectionOff.Checked = true;
            this.radioButtonCorrectionOff.Location = new System.Drawing.Point(24, 24);
            this.radioButtonCorrectionOff.Name = "radioButtonCorrectionOff";
            this.radioButtonCorrectionOff.Size = new System.Drawing.Size(40, 16);
            this.radioButtonCorrectionOff.TabIndex = 0;
            this.radioButtonCorrectionOff.TabStop = true;
            this.radioButtonCorrectionOff.Text = "Off";
            this.radioButtonCorrectionOff.CheckedChanged += new System.EventHandler(this.radioButtonCorrectionOff_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(136, 48);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(8, 8);
            this.button1.TabIndex = 61;
            this.button1.Text = "button1";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // vScrollBarBluePaint
            // 
            this.vScrollBarBluePaint.Enabled = false;
            this.vScrollBarBluePaint.LargeChange = 1;
            this.vScrollBarBluePaint.Location = new System.Drawing.Point(24, 328);
            this.vScrollBarBluePaint.Maximum = 50;
            this.vScrollBarBluePaint.Minimum = -50;
            this.vScrollBarBluePaint.Name = "vScrollBarBluePaint";
            this.vScrollBarBluePaint.Size = new System.Drawing.Size(17, 208);
            this.vScrollBarBluePaint.TabIndex = 62;
            this.vScrollBarBluePaint.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBarBluePaint_Scroll);
            // 
            // vScrollBarRedPaint
            // 
            this.vScrollBarRedPaint.Enabled = false;
            this.vScrollBarRedPaint.LargeChange = 1;
            this.vScrollBarRedPaint.Location = new System.Drawing.Point(24, 56);
            this.vScrollBarRedPaint.Maximum = 50;
            this.vScrollBarRedPaint.Minimum = -50;
            this.vScrollBarRedPaint.Name = "vScrollBarRedPaint";
            this.vScrollBarRedPaint.Size = new System.Drawing.Size(17, 208);
            this.vScrollBarRedPaint.TabIndex = 0;
            this.vScrollBarRedPaint.Value = -50;
            this.vScrollBarRedPaint.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBarRedPaint_Scroll);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.buttonDefaultColorCorrection);
            this.groupBox13.Controls.Add(this.textBoxBlueColorCorrection);
            this.groupBox13.Controls.Add(this.textBoxRedColorCorrection);
            this.groupBox13.Controls.Add(this.label19);
            this.groupBox13.Controls.Add(this.label18);
            this.groupBox13.Controls.Add(this.vScrollBarRedPaint);
            this.groupBox13.Controls.Add(this.vScrollBarBluePaint);
            this.groupBox13.Location = new System.Drawing.Point(456, 24);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(88, 608);
            this.groupBox13.TabIndex = 0;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Color Adjust";
            // 
            // buttonDefaultColorCorrection
            // 
            this.buttonDefaultColorCorrection.Location = new System.Drawing.Point(8, 576);
            this.buttonDefaultColorCorrection.Name = "buttonDefaultColorCorrection";
            this.buttonDefaultColorCorrection.Size = new System.Drawing.Size(75, 23);
            this.buttonDefaultColorCorrection.TabIndex = 68;
            this.buttonDefaultColorCorrection.Text = "Default";
            this.buttonDefaultColorCorrection.Click += new System.EventHandler(this.buttonDefaultColorCorrection_Click);
            // 
            // textBoxBlueColorCorrection
            // 
            this.textBoxBlueColorCorrection.Location = new System.Drawing.Point(16, 544);
            this.textBoxBlueColorCorrection.Name = "textBoxBlueColorCorrection";
            this.textBoxBlueColorCorrection.Size = new System.Drawing.Size(32, 20);
            this.textBoxBlueColorCorrection.TabIndex = 67;
            this.textBoxBlueColorCorrection.Text = "0";
            // 
            // textBoxRedColorCorrection
            // 
            this.textBoxRedColorCorrection.Location = new System.Drawing.Point(16, 272);
            this.textBoxRedColorCorrection.Name = "textBoxRedColorCorrection";
            this.textBoxRedColorCorrection.Size = new System.Drawing.Size(32, 20);
            this.textBoxRedColorCorrection.TabIndex = 66;
            this.textBoxRedColorCorrection.Text = "0";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(16, 32);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(32, 16);
            this.label19.TabIndex = 2;
            this.label19.Text = "Red";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(16, 304);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(32, 16);
            this.label18.TabIndex = 64;
            this.label18.Text = "Blue";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.groupBox15);
            this.groupBox14.Controls.Add(this.radioPreviewOff);
            this.groupBox14.Controls.Add(this.radioPreviewOn);
            this.groupBox14.Controls.Add(this.btnCapture);
            this.groupBox14.Controls.Add(this.panel1);
            this.groupBox14.Location = new System.Drawing.Point(48, 640);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(464, 64);
            this.groupBox14.TabIndex = 65;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Capture";
            // 
            // groupBox15
            // 
            this.groupBox15.Location = new System.Drawing.Point(127, 64);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(137, 33);
            this.groupBox15.TabIndex = 68;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Return Value";
            // 
            // radioPreviewOff
            // 
            this.radioPreviewOff.Location = new System.Drawing.Point(360, 32);
            this.radioPreviewOff.Name = "radioPreviewOff";
            this.radioPreviewOff.Size = new System.Drawing.Size(88, 16);
            this.radioPreviewOff.TabIndex = 1;
            this.radioPreviewOff.Text = "Preview Off";
            // 
            // radioPreviewOn
            // 
            this.radioPreviewOn.Checked = true;
            this.radioPreviewOn.Location = new System.Drawing.Point(360, 16);
            this.radioPreviewOn.Name = "radioPreviewOn";
            this.radioPreviewOn.Size = new System.Drawing.Size(88, 16);
            this.radioPreviewOn.TabIndex = 0;
            this.radioPreviewOn.TabStop = true;
            this.radioPreviewOn.Text = "Preview On";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonFlashOn);
            this.panel1.Controls.Add(this.radioButtonFlashOff);
            this.panel1.Location = new System.Drawing.Point(8, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(104, 40);
            this.panel1.TabIndex = 33;
            // 
            // radioButtonFlashOn
            // 
            this.radioButtonFlashOn.Location = new System.Drawing.Point(8, 0);
            this.radioButtonFlashOn.Name = "radioButtonFlashOn";
            this.radioButtonFlashOn.Size = new System.Drawing.Size(72, 16);
            this.radioButtonFlashOn.TabIndex = 34;
            this.radioButtonFlashOn.Text = "Flash On";
            this.radioButtonFlashOn.Click += new System.EventHandler(this.radioButtonFlashOn_Click);
            this.radioButtonFlashOn.CheckedChanged += new System.EventHandler(this.radioButtonFlashOn_CheckedChanged);
            // 
            // radioButtonFlashOff
            // 
            this.radioButtonFlashOff.Checked = true;
            this.radioButtonFlashOff.Location = new System.Drawing.Point(8, 16);
            this.radioButtonFlashOff.Name = "radioButtonFlashOff";
            this.radioButtonFlashOff.Size = new System.Drawing.Size(72, 16);
            this.radioButtonFlashOff.TabIndex = 33;
            this.radioButtonFlashOff.TabStop = true;
            this.radioButtonFlashOff.Text = "Flash Off";
            this.radioButtonFlashOff.Click += new System.EventHandler(this.radioButtonFlashOff_Click);
            this.radioButtonFlashOff.CheckedChanged += new System.EventHandler(this.radioButtonFlashOff_CheckedChanged);
            // 
            // btnSaveImage
            // 
            this.btnSaveImage.Location = new System.Drawing.Point(16, 688);
            this.btnSaveImage.Name = "btnSaveImage";
            this.btnSaveImage.Size = new System.Drawing.Size(8, 28);
            this.btnSaveImage.TabIndex = 66;
            this.btnSaveImage.Text = "Save Image";
            this.btnSaveImage.Visible = false;
            this.btnSaveImage.Click += new System.EventHandler(this.btnSaveImage_Click);
            // 
            // btnClearDDB
            // 
            this.btnClearDDB.Location = new System.Drawing.Point(96, 616);
            this.btnClearDDB.Name = "btnClearDDB";
            this.btnClearDDB.Size = new System.Drawing.Size(16, 23);
            this.btnClearDDB.TabIndex = 67;
            this.btnClearDDB.Text = "Clear DDB";
            this.btnClearDDB.Visible = false;
            this.btnClearDDB.Click += new System.EventHandler(this.btnClearDDB_Click);
            // 
            // textBoxReturnValue
            // 
            this.textBoxReturnValue.Location = new System.Drawing.Point(232, 736);
            this.textBoxReturnValue.Name = "textBoxReturnValue";
            this.textBoxReturnValue.Size = new System.Drawing.Size(94, 20);
            this.textBoxReturnValue.TabIndex = 68;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(243, 720);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(69, 13);
            this.label20.TabIndex = 69;
            this.label20.Text = "Return Value";
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(552, 789);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.textBoxReturnValue);
            this.Controls.Add(this.btnClearDDB);
            this.Controls.Add(this.btnSaveImage);
            this.Controls.Add(this.groupBox14);
            this.Controls.Add(this.groupBox13);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.LivAdjustments);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "MelneFen SDK Tester";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Closed += new System.EventHandler(this.Form1_Closed);
            this.LivAdjustments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ColorUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BlueUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RedUpDown)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCaptureSharpness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLiveSharpness)).EndInit();
            this.groupBox11.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYPixels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXPixels)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() 
        {
            // Runs the message loop on an STA thread until Form1 closes.
            Application.Run(new Form1());
        }
        /// <summary>
        /// Both imports take the handle as an int, matching ImageHandle. GlobalFree releases a DIB
        /// handle and DeleteObject a DDB bitmap handle.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int GlobalFree(int hMem);
        [DllImport("Gdi32.dll")]
        public static extern int DeleteObject(int hBitmap);


        /// <summary>
        /// Opens the device and starts live video. On success it enables the controls, loads the
        /// stored settings, sends the zoom and crop back to the device, resets the Display Video
        /// boxes from those settings and shows the Dialog to the right of the form. On failure it
        /// shows a message and sends VC_CloseCard.
        /// </summary>
        private void btnInitSystem_Click(object sender, System.EventArgs e)
        {
            int ErrorLevel;

            // The Dialog must exist before VC_InitSystem because its window handle is the call's
            // Param1; it is created once and reused until Close System clears ShowImage.
            if(ShowImage==false)
            {
                DisplayVideoWindow = new Dialog();
                ShowImage=true;
            }
                


            ErrorLevel=MelneFen_Control(VC_InitSystem,this.DisplayVideoWindow.Handle.ToInt32(),0,0,0);
            // Results below 1 mean the device did not open, and nothing else in this handler runs.
            if(ErrorLevel < 1)
            {
                MessageBox.Show("Failure in Device Initializaton, check connections and initialization system");
                MelneFen_Control(VC_CloseCard,0,0,0,0);
            }else
            {
                EnableControls(true);
                // Must run before the lines below: it sets iHSize, iVSize, iXCropStart,
                // iYCropStart, iZoomPosition and FlashIrisLevel, which they use.
                ReadCurrentParameters();
                DisplayVideoWindow.iHSize=iHSize;
                DisplayVideoWindow.iVSize=iVSize;
                
                MelneFen_Control(VC_SetZoomPosition,iZoomPosition,0,0,0);
                // hScrollBarZoom's Maximum is 16512 and setting Value above Maximum throws, so
                // larger readings are pinned to it; for example 17000 shows as 16512 in the bar
                // while the text box shows 17000.
                if(iZoomPosition>=16512)
                	hScrollBarZoom.Value=16512;
                else
                    hScrollBarZoom.Value=iZoomPosition;
                txtZoomPos.Text = iZoomPosition.ToString();

                txtZoomPos.Text = iZoomPosition.ToString();

                // Matches the Clipboard radio button checked on the next line, which is also the
                // designer's default.
                iCaptureType = (int)eCaptureType.CLIPBOARD;
                radioButtonCaptureTypeClipBoard.Checked = true;

                // Relabels the shared gain and iris controls for whichever mode the Flash On and
                // Flash Off radio buttons are in.
                if(radioButtonFlashOff.Checked)
                {
                    lblRed.Text="Live Red";
                    lblBlue.Text="Live Blue";
                    lblColor.Text="Live Color";
                    IrisUp.Text="Live Iris Up";
                    IrisDown.Text="Live Iris Down";
                    btnCapture.Text="Live Capture";
                    LivAdjustments.Text= "Live Adjustments";
                }
                else
                {
                    lblRed.Text="Flash Red";
                    lblBlue.Text="Flash Blue";
                    lblColor.Text="Flash Color";
                    IrisUp.Text="Flash Intensity Up";
                    IrisDown.Text="Flash Intensity Down";
                    btnCapture.Text="Flash Capture";
                    LivAdjustments.Text= "Flash Adjustments";
                     

                }
                //*******Restore Crop and Scaling Values************
                txtHorzPos.Text = "0";
                // The Display Video boxes restart at position 0,0, with the device's crop size
                // used as both the pixel size and the scale.
                txtVertPos.Text = "0";
                txtHorzSize.Text = iHSize.ToString();
                txtVertSize.Text = iVSize.ToString();
                txtXCrop.Text = iXCropStart.ToString();
                txtYCrop.Text = iYCropStart.ToString();
                txtHScale.Text = iHSize.ToString();
                txtVScale.Text = iVSize.ToString();

                // Zero by zero is the same size radioRawPixels_CheckedChanged uses for raw
                // captures.
                iCapturedScaleWidth =0;
                iCapturedScaleHeight=0;
                iHScale = iHSize;
                iVScale = iVSize;

                // FlashIrisLevel came from ReturnFlashIris; the scroll bar accepts 0 to 32.
                hScrollBarFlashLevel.Value=FlashIrisLevel;
                //********************************************

                MelneFen_Control(VC_SetCropParameters,iXCropStart,iYCropStart,iHSize,iVSize);

                // Sized to the crop width and height, which are also the scale sent to
                // VC_DisplayVideo below.
                DisplayVideoWindow.ClientSize = new System.Drawing.Size(iHSize,iVSize);

                // Places the Dialog 2 pixels past this form's right edge, aligned with its top.
                DisplayVideoWindow.Location = new Point(this.Location.X+this.Size.Width+2,this.Location.Y);
                numericUpDownCaptureSharpness.Value=CaptureSharpness;
                // Starts display at position 0,0 with scale iHScale by iVScale; only negative
                // results are reported.
                ErrorLevel = MelneFen_Control(VC_DisplayVideo,0,0,iHScale,iVScale); 
                if(ErrorLevel < 0)
                {
                    MessageBox.Show("Error = " + ErrorLevel.ToString());
                }

                EnableControls(true); 
                if(!bFlashOn)
                {
                	btnCapture.Text="Live Capture";
                } else {
                	btnCapture.Text="Flash Capture";
                }
                
                DisplayVideoWindow.Show(); 
            }
        }//btnInitSystem_Click(object sender, System.EventArgs e)

        /// <summary>
        /// Applies the Display Video boxes: parses size, position, crop and scale, limits the size
        /// when the display is unrotated, sends the crop, then restarts display at the new position
        /// and scale.
        /// </summary>
        private void btnDisplayVideo_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A box that is not a whole number stops the handler before any command is sent;
                // fields parsed before that box keep their new values.
                iHSize = Convert.ToInt32(txtHorzSize.Text);
                iVSize = Convert.ToInt32(txtVertSize.Text);

                iHPos = Convert.ToInt32(txtHorzPos.Text);
                iVPos = Convert.ToInt32(txtVertPos.Text);

                iXCropStart = Convert.ToInt32(txtXCrop.Text);
                iYCropStart = Convert.ToInt32(txtYCrop.Text);

                DisplayVideoWindow.iHSize = iHSize;
                DisplayVideoWindow.iVSize = iVSize;

                //Scale Values
                iHScale = Convert.ToInt32(txtHScale.Text);
                iVScale = Convert.ToInt32(txtVScale.Text);
            }
            catch(FormatException)
            {
                MessageBox.Show("Enter whole numbers in the Display Video boxes");
                return;
            }
            // Limits apply only to unrotated video: a width above 640 becomes 624 and below 100
            // becomes 100, a height above 480 becomes 474 and below 100 becomes 100. For example
            // 700 by 50 becomes 624 by 100.
            if(RotationValue==0)
            {
             if(iHSize>640)
             	iHSize=624;
             if(iHSize<100)
             	iHSize=100;
             if(iVSize>480)
            	iVSize=474;            
             if(iVSize<100)
            	iVSize=100;            	
            }

             // The crop is sent before display restarts, the same order Init System and the
             // rotation handlers use.
             MelneFen_Control(VC_SetCropParameters,iXCropStart,iYCropStart,iHSize,iVSize);

            ErrorLevel = MelneFen_Control(VC_DisplayVideo,iHPos,iVPos,iHScale,iVScale);

            if(ErrorLevel < 0)
            {
                MessageBox.Show("Error in System, Reinitialize camera");
            }
        
        
        }


        /// <summary>
        /// Stops the display and releases the device when the form closes; VC_CloseCard receives
        /// this form's handle here.
        /// </summary>
        private void Form1_Closed(object sender, System.EventArgs e)
        {
            MelneFen_Control(VC_NoVideoDisplay,0,0,0,0);
            MelneFen_Control(VC_CloseCard,this.Handle.ToInt32(),0,0,0);
        }

        /// <summary>
        /// Param1 0 freezes and 1 resumes. The button text and bFrozen flip together, so each click
        /// does the opposite of the last one.
        /// </summary>
        private void btnFreeze_Click(object sender, System.EventArgs e)
        {
            if(!bFrozen)
            {
                MelneFen_Control(VC_Freeze,0,0,0,0);
                btnFreeze.Text = "UnFreeze";
                bFrozen=true;
            }else
            {
                MelneFen_Control(VC_Freeze,1,0,0,0);
                btnFreeze.Text = "Freeze";
                bFrozen = false;
            }
        }

        private void btnZoomIn_MouseDown(object sender, MouseEventArgs e)
        {
            // A press while another motion is recorded does nothing; the recorded motion stays
            // until a MouseUp handler resets CameraMotion.
            if(CameraMotion!=eCameraMotion.None)
                return;

            // Picks the speed variant from iPTZSpeed; CameraMotion is set after the command is
            // sent.
            switch(iPTZSpeed)
            {
                case 0:	MelneFen_Control(VC_ZoomInSlow,0,0,0,0);
                    break;
                case 1: MelneFen_Control(VC_ZoomIn,0,0,0,0);
                    break;
                case 2:	MelneFen_Control(VC_ZoomInFast,0,0,0,0);
                    break;
                default: MelneFen_Control(VC_ZoomIn,0,0,0,0);
                    break;
            }
            CameraMotion = eCameraMotion.ZoomIn;
        }

        /// <summary>
        /// Shared MouseUp for Zoom In and Zoom Out: stops zoom, reads where the zoom stopped and
        /// shows that position in the scroll bar and the text box.
        /// </summary>
        private void button8_MouseUp(object sender, MouseEventArgs e)
        {
            MelneFen_Control(VC_ZoomStop,0,0,0,0);
            int ZoomPosition = MelneFen_Control(VC_ReadZoomPosition,0,0,0,0);

            // Readings above 16510 are shown as 16510, below the scroll bar's Maximum of 16512, so
            // the Value assignment stays in range at the top end.
            if (ZoomPosition > 16510 )
                ZoomPosition=16510;

            hScrollBarZoom.Value=ZoomPosition;
            txtZoomPos.Text = ZoomPosition.ToString();

            CameraMotion = eCameraMotion.None;
        }

        private void btnZoomOut_MouseDown(object sender, MouseEventArgs e)
        {
            if(CameraMotion!=eCameraMotion.None)
                return;

            switch(iPTZSpeed)
            {
                case 0:	MelneFen_Control(VC_ZoomOutSlow,0,0,0,0);
                    break;
                case 1: MelneFen_Control(VC_ZoomOut,0,0,0,0);
                    break;
                case 2:	MelneFen_Control(VC_ZoomOutFast,0,0,0,0);
                    break;
                default: MelneFen_Control(VC_ZoomOut,0,0,0,0);
                    break;
            }
            CameraMotion = eCameraMotion.ZoomOut;
        }




        /// <summary>
        /// bFlashOn decides which setting a change writes. With flash off, stepping Red to 7 stores
        /// iRedGain = 7 and sends VC_SetRedLive 7; with flash on the same step goes to
        /// iFlashRedGain and VC_SetRedFlash. The handler also runs when code sets Value, as
        /// ReadCurrentParameters and the flash radio handlers do.
        /// </summary>
        private void LiveRedUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if(!bFlashOn)
            {
                iRedGain = (int)RedUpDown.Value;
                MelneFen_Control(VC_SetRedLive,(int)RedUpDown.Value,0,0,0);
            }else
            {
                iFlashRedGain = (int)RedUpDown.Value;
                MelneFen_Control(VC_SetRedFlash,(int)RedUpDown.Value,0,0,0);
            }
        }

        /// <summary>
        /// Same routing as the red handler, for the blue gain.
        /// </summary>
        private void LiveBlueUpDown_ValueChanged_1(object sender, System.EventArgs e)
        {
            if(!bFlashOn)
            {
                iBlueGain = (int)BlueUpDown.Value;
                MelneFen_Control(VC_SetBlueLive,(int)BlueUpDown.Value,0,0,0);
            }else
            {
                iFlashBlueGain = (int)BlueUpDown.Value;
                MelneFen_Control(VC_SetBlueFlash,(int)BlueUpDown.Value,0,0,0);
            }

        }

        /// <summary>
        /// Same routing for the color level. ColorUpDown's range is -25 up to the default Maximum
        /// of 100.
        /// </summary>
        private void LiveColorUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if(!bFlashOn)
            {
                iColorGain =(int)ColorUpDown.Value;
                MelneFen_Control(VC_SetColorLive,(int)ColorUpDown.Value,0,0,0);
            }else
            {
                iFlashColorGain = (int)ColorUpDown.Value;
                MelneFen_Control(VC_SetColorFlash,(int)ColorUpDown.Value,0,0,0);
            }
        }
        /// <summary>
        /// Turns FlashIrisLevel into the label shown in FlashIris_textbox and sets
        /// FlashDistanceCompensation: for example 15 gives "15 3 feet" and 4, and 21 gives "21 7
        /// feet" and 6. A level outside 1 to 32 matches no case, so both keep their previous
        /// values.
        /// </summary>
        void SetFlashIrisString()
        {
        	switch(FlashIrisLevel)
        	{
        		case 1: strFlashIris="1  <3 inches"; 	FlashDistanceCompensation=1; break;
                case 2: strFlashIris="2 4 inches";     	FlashDistanceCompensation=1; break;
                case 3: strFlashIris="3 5 inches";    	FlashDistanceCompensation=1; break;
                case 4: strFlashIris="4 6 inches";    	FlashDistanceCompensation=1; break;
                case 5: strFlashIris="5 6.5 inches";  	FlashDistanceCompensation=1; break;
                case 6: strFlashIris="6  8 inches";   	FlashDistanceCompensation=1; break;
                case 7: strFlashIris="7  1 foot";     	FlashDistanceCompensation=1; break;
                case 8: strFlashIris="8 1.2 feet";    	FlashDistanceCompensation=2; break;
                case 9: strFlashIris="9 1.3 feet";    	FlashDistanceCompensation=2; break;
                case 10: strFlashIris="10 1.5 feet";  	FlashDistanceCompensation=2; break;
                case 11: strFlashIris="11 1.6 feet";  	FlashDistanceCompensation=3; break;
                case 12: strFlashIris="12 1.8 feet";  	FlashDistanceCompensation=3; break;
                case 13: strFlashIris="13 2 feet";    	FlashDistanceCompensation=3; break;
                case 14: strFlashIris="14 2.5 feet";  	FlashDistanceCompensation=4; break;
                case 15: strFlashIris="15 3 feet";    	FlashDistanceCompensation=4; break;
                case 16: strFlashIris="16 3.5 feet";  	FlashDistanceCompensation=4; break;
                case 17: strFlashIris="17 4 feet";   	FlashDistanceCompensation=4; break;
                case 18: strFlashIris="18 5 feet";   	FlashDistanceCompensation=5; break;
                case 19: strFlashIris="19 5.5 feet";  	FlashDistanceCompensation=5; break;
                case 20: strFlashIris="20 6 feet";   	FlashDistanceCompensation=5; break;
                case 21: strFlashIris="21 7 feet";    	FlashDistanceCompensation=6; break;
                case 22: strFlashIris="22 8 feet";    	FlashDistanceCompensation=6; break;
                case 23: strFlashIris="23 9 feet";    	FlashDistanceCompensation=6; break;
                case 24: strFlashIris="24 10 feet";   	FlashDistanceCompensation=6; break;
                case 25: strFlashIris="25 11 feet";   	FlashDistanceCompensation=7; break;
                case 26: strFlashIris="26 11.5 feet"; 	FlashDistanceCompensation=7; break;
                case 27: strFlashIris="27 12 feet";  	FlashDistanceCompensation=7; break;
                case 28: strFlashIris="28 12.5 feet";	FlashDistanceCompensation=7; break;
                case 29: strFlashIris="29 13 feet";   	FlashDistanceCompensation=8; break;
                case 30: strFlashIris="30 14-15 feet";	FlashDistanceCompensation=8; break;
                case 31: strFlashIris="31 16-17 feet";	FlashDistanceCompensation=8; break;
                case 32: strFlashIris="32 18-20 feet";	FlashDistanceCompensation=8; break;
                    
                    
        	}
        	FlashIris_textbox.Text = strFlashIris;        	
        }
        /// <summary>
        /// With flash on, raises FlashIrisLevel by one up to 32, sends it and syncs the text and
        /// the scroll bar; at 32 the same level is sent again. With flash off, it sends one live
        /// iris step and reads the resulting brightness back into hScrollBarSetLiveBrightness.
        /// </summary>
        private void IrisUp_Click(object sender, System.EventArgs e)
        {
            if(bFlashOn)
            {
                FlashIrisLevel++;
                if(FlashIrisLevel > 32)
                    FlashIrisLevel=32;
                MelneFen_Control(VC_SetFlashIrisLevel,FlashIrisLevel,0,0,0);
                SetFlashIrisString();
                hScrollBarFlashLevel.Value=FlashIrisLevel;
            }else
            {
                int BrightnessValue;
                MelneFen_Control(VC_LiveIrisUp,0,0,0,0);
                BrightnessValue = MelneFen_Control(VC_ReturnLiveBrightness,0,0,0,0);
                hScrollBarSetLiveBrightness.Value=BrightnessValue;


            }

        }

        /// <summary>
        /// Mirror of IrisUp_Click: the flash level stops at 1, and the live branch steps the iris
        /// down and reads the brightness back.
        /// </summary>
        private void IrisDown_Click(object sender, System.EventArgs e)
        {
            if(bFlashOn)
            {
                FlashIrisLevel--;
                if(FlashIrisLevel < 1)
                    FlashIrisLevel=1;
                MelneFen_Control(VC_SetFlashIrisLevel,FlashIrisLevel,0,0,0);
                SetFlashIrisString();
                hScrollBarFlashLevel.Value=FlashIrisLevel;
            }else
            {
                int BrightnessValue;
                MelneFen_Control(VC_LiveIrisDown,0,0,0,0);
                BrightnessValue = MelneFen_Control(VC_ReturnLiveBrightness,0,0,0,0);
                hScrollBarSetLiveBrightness.Value=BrightnessValue;
            }
        }

        /// <summary>
        /// Pulls all stored settings from the device in one call and spreads them over fields and
        /// controls. Gains are clamped to -25 to 25, the NumericUpDown range, and only the set
        /// matching the current flash radio button is shown in the shared controls. Setting a
        /// NumericUpDown Value or a radio button's Checked raises the handlers wired to them, so
        /// changed values are sent back to the device; the scroll bar values set here raise no
        /// Scroll event.
        /// </summary>
        private void ReadCurrentParameters()
        {
            MelneFen_ReadReturnParameters(ref ReturnValues);
            //******Get Video Settings***********************************
            iRedGain = ReturnValues.ReturnLiveRed;
            iBlueGain = ReturnValues.ReturnLiveBlue;
            int iAutoWhite = ReturnValues.ReturnAutoWhite;
            iFlashRedGain = ReturnValues.ReturnFlashRed;
            iFlashBlueGain = ReturnValues.ReturnFlashBlue;
            FlashIrisLevel = ReturnValues.ReturnFlashIris;
            FGSharpness = ReturnValues.ReturnCameraSharpness;
            CaptureSharpness = ReturnValues.ReturnImageSharpness;
            int iFluorscentCorrect = ReturnValues.ReturnFlashCorrection;
            int iBrightness = ReturnValues.ReturnLiveIrisLevel;
            int iRedColorCorrection = ReturnValues.ReturnRedPaint;
            int iBlueColorCorrection = ReturnValues.ReturnBluePaint;
            iPTZSpeed = ReturnValues.ReturnZoomSpeed;
            iHSize = ReturnValues.ReturnCropWidth;
            iVSize = ReturnValues.ReturnCropHeight;
            iXCropStart = ReturnValues.ReturnCropStartX;
            iYCropStart = ReturnValues.ReturnCropStartY;
            iColorGain = ReturnValues.ReturnColorLevel;
            iFlashColorGain = ReturnValues.ReturnFlashColorLevel;

            iZoomPosition = ReturnValues.ReturnZoomArray;
            //**********************************************************
            //*********Set Range Checking on Image***************

            if(iRedGain < -25)
                iRedGain = -25;
            if(iRedGain > 25)
                iRedGain = 25;
            // Live gains go into the shared controls only in live mode; the flash checks below
            // cover the other mode.
            if (radioButtonFlashOff.Checked)
            {

                RedUpDown.Value = iRedGain;
            }

            iBlueGain = ReturnValues.ReturnLiveBlue;
            if(iBlueGain < -25)
                iBlueGain = -25;
            if(iBlueGain > 25)
                iBlueGain = 25;
            if(radioButtonFlashOff.Checked)
            {

                BlueUpDown.Value = iBlueGain;
            }
            // An AutoWhite flag of 1 runs a white balance immediately.
            if(iAutoWhite==1)
            {
                MelneFen_Control(VC_AutoWhite,0,0,0,0);
            }

            if(iFlashRedGain < -25)
                iFlashRedGain = -25;
            if(iFlashRedGain > 25)
                iFlashRedGain = 25;
            if(radioButtonFlashOn.Checked)
            {
                RedUpDown.Value = iFlashRedGain;
            }

            if(iFlashBlueGain < -25)
                iFlashBlueGain = -25;
            if(iFlashBlueGain > 25)
                iFlashBlueGain = 25;
            if(radioButtonFlashOn.Checked)
            {

                BlueUpDown.Value = iFlashBlueGain;
            }


            if(radioButtonFlashOff.Checked)
            {
                ColorUpDown.Value = iColorGain;
            }
            if (radioButtonFlashOn.Checked)
            {
                ColorUpDown.Value = iFlashColorGain;
            }
            // In flash mode the bare level number is shown here; SetFlashIrisString replaces it
            // with a distance label when the flash radio handlers run.
            if (radioButtonFlashOn.Checked)
            {
                FlashIris_textbox.Text = FlashIrisLevel.ToString();
            }else
            {
                FlashIris_textbox.Text="NA";
            }

            // These Values must lie within 1 to 4 and 200 to 999, the controls' ranges. Setting
            // the live one raises its handler, which sends VC_SetFrameGrabberSharpness; the
            // capture one only updates CaptureSharpness.
            numericUpDownLiveSharpness.Value = FGSharpness;
            numericUpDownCaptureSharpness.Value = CaptureSharpness;

            // 0 or any unknown value selects Off and 1 selects On; checking either raises its
            // handler, which sends VC_SetFlashColorCorrectionType.
            switch(iFluorscentCorrect)
            {
                case 0: radioButtonCorrectionOff.Checked = true;
                    break;
                case 1: radioButtonCorrectionOn.Checked = true;
                    break;
                default: radioButtonCorrectionOff.Checked = true;
                    break;
            }

            //******Set the brightness****
            hScrollBarSetLiveBrightness.Value=iBrightness;
            //*************************************

            //******Set Live Display Color Paint Values****
            vScrollBarRedPaint.Value=-iRedColorCorrection;
            // The paint bars hold the negated correction: a stored red correction of 10 puts the
            // bar at -10, nearer its top, while the text box shows 10. The Scroll handlers negate
            // again when reading, so the device gets 10 back.
            textBoxRedColorCorrection.Text=iRedColorCorrection.ToString();            
            vScrollBarBluePaint.Value=-iBlueColorCorrection;
            textBoxBlueColorCorrection.Text=iBlueColorCorrection.ToString();
            //*********************************************
            

        }
        /// <summary>
        /// Each of these five handlers sets a fixed live sharpness level, 0 to 4, and sends it at
        /// once.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
        {
            FGSharpness = 2;
            MelneFen_Control(VC_SetFrameGrabberSharpness,FGSharpness,0,0,0);
        }

        private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
        {
            FGSharpness = 0;
            MelneFen_Control(VC_SetFrameGrabberSharpness,FGSharpness,0,0,0);
        }

        private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
        {
            FGSharpness = 1;
            MelneFen_Control(VC_SetFrameGrabberSharpness,FGSharpness,0,0,0);
        }

        private void radioButton4_CheckedChanged(object sender, System.EventArgs e)
        {
            FGSharpness = 3;
            MelneFen_Control(VC_SetFrameGrabberSharpness,FGSharpness,0,0,0);
        }

        private void radioButton5_CheckedChanged(object sender, System.EventArgs e)
        {
            FGSharpness = 4;
            MelneFen_Control(VC_SetFrameGrabberSharpness,FGSharpness,0,0,0);
        }

        /// <summary>
        /// Restores the device defaults for the current mode, then re-reads every setting so the
        /// controls match the device.
        /// </summary>
        private void btnPreviewDefaults_Click(object sender, System.EventArgs e)
        {
            if(!radioButtonFlashOn.Checked)
            {
                MelneFen_Control(VC_SetPreviewDefaults,0,0,0,0);
            }else
            {
                MelneFen_Control(VC_SetFlashDefaults,0,0,0,0);
            }
            ReadCurrentParameters();
        }

        /// <summary>
        /// VC_Freeze with Param2 set to 1, the same call DisplayPreviewCapture uses to stop the
        /// live picture.
        /// </summary>
        private void btnTurnOffVideo_Click(object sender, System.EventArgs e)
        {
            MelneFen_Control(VC_Freeze,0,1,0,0);
        }

        private void CloseCard_Click(object sender, System.EventArgs e)
        {
            MelneFen_Control(VC_CloseCard,0,0,0,0);
        }

        /// <summary>
        /// Switches the form into preview mode after a capture: stops live video, hides the Dialog,
        /// widens the form, shows Don't Save and Save Image under the image area, enables the paint
        /// bars and, with preview on, draws the captured image into the form.
        /// </summary>
        private void DisplayPreviewCapture()
        {
            MelneFen_Control(VC_Freeze,0,1,0,0);
            DisplayVideoWindow.Visible = false;

            // IncreaseScreenSize records OriginalSize before growing the form; the lines below and
            // the later handlers that shrink the form read that value, so it must run first.
            IncreaseScreenSize();

            // The buttons sit at x = OriginalSize.Width and y = iVSize, each half of iHSize wide;
            // for example iHSize 625 gives two 312-pixel buttons side by side.
            btnClear.Location = new Point(OriginalSize.Width,iVSize);
            btnClear.Width = iHSize/2;
            btnClear.Visible = true;
            btnClear.Enabled = true;

            btnSaveImage.Location = new Point(OriginalSize.Width + iHSize/2,iVSize);
            btnSaveImage.Width = btnClear.Width = iHSize/2;
            btnSaveImage.Enabled = true;
            btnSaveImage.Visible = true;


            // Capture stays disabled until the preview is saved or dropped.
            btnCapture.Enabled = false;
            vScrollBarRedPaint.Enabled = true;
            vScrollBarBluePaint.Enabled = true;

            if(radioPreviewOn.Checked)
            {
                // Results below 1 are reported with the message used for the capture command.
                int ErrorLevel = MelneFen_Control(VC_DisplayCapture,this.Handle.ToInt32(),OriginalSize.Width,0,0);
                
                
                if(ErrorLevel < 1)
                {
                    MessageBox.Show("Error # " + ErrorLevel.ToString() + " in VC_LiveCapture command");
                }
            }



        }

        /// <summary>
        /// Runs one capture: picks the live or flash command, sends any scale size first, then
        /// checks the result by capture type. With preview on it hands over to
        /// DisplayPreviewCapture and the image is kept or dropped later; with preview off a DIB or
        /// DDB handle is freed at once.
        /// </summary>
        private void btnCapture_Click(object sender, System.EventArgs e)
        {
            int ErrorLevel;
            int DIBHandle;
            eCaptureType CaptureType;
            int iPreview,iCommand;

            //******Set Preview On or Off****
            if(radioPreviewOn.Checked)
                iPreview=1;
            else
                iPreview=0;
            //******************************


            //*********Set Command, Live, or Flash Capture
            if(!bFlashOn)
                iCommand=VC_LiveCapture;
            else
                iCommand=VC_FlashCapture;
            //*************************************************

            // Like the capture sharpness, the Scale Pixels size takes effect on the next capture.
            if(radioScalePixels.Checked)
            {
                try
                {
                    iCapturedScaleWidth = Convert.ToInt32(txtCapturedScaleWidth.Text);
                    iCapturedScaleHeight = Convert.ToInt32(txtCapturedScaleHeight.Text);
                }
                catch(FormatException)
                {
                    MessageBox.Show("Enter whole numbers for the captured width and height");
                    return;
                }
                // Sent before the capture; a bad number in either box returns earlier, so no
                // capture is taken.
                MelneFen_Control(VC_ScaleCapturedImage,iCapturedScaleWidth,iCapturedScaleHeight,0,0);
            }
        
            // Param1 is sharpness, Param2 the preview flag and Param4 the capture type; the result
            // stays in ImageHandle for the Save, Don't Save and Clear DDB handlers.
            ImageHandle = MelneFen_Control(iCommand,CaptureSharpness,iPreview,0,iCaptureType);
            
            // An error is a CLIPBOARD, BMP or JPG capture returning less than 1, or a DIB or DDB
            // capture returning 0. For example a JPG result of -3 is reported, while a DDB result
            // of -3 is taken as a handle.
            if(((ImageHandle < 1) && (iCaptureType >= (int)eCaptureType.CLIPBOARD)) || ((ImageHandle == 0) && (iCaptureType < (int)eCaptureType.CLIPBOARD)))
            {
                MessageBox.Show("Error # " + ImageHandle.ToString() + " in VC_LiveCapture command");
            }else //******Process DDB/DIB/Clipboard*********
            {
                //Command was to show Capture on screen so return
                if(iPreview==1)
                {
                    // Preview mode returns here and leaves ImageHandle for btnClear_Click or
                    // btnSaveImage_Click to release.
                    DisplayPreviewCapture();
                    return;
                }

                // Without preview a DIB is released with GlobalFree and a DDB with DeleteObject;
                // clipboard, BMP and JPG leave nothing to free here.
                if(iCaptureType==(int)eCaptureType.DIB)
                {
                    ErrorLevel = GlobalFree(ImageHandle);
                }else
                {
                    if(iCaptureType==(int)eCaptureType.DDB)
                    {
                        ErrorLevel = DeleteObject(ImageHandle);
                       MessageBox.Show("After DeleteObject");
                    }
                }
            }

        }

        private void Size_Click(object sender, System.EventArgs e)
        {

        }





        private void Form1_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Switches the shared controls to live mode. bFlashOn is cleared before the NumericUpDown
        /// values change, so the handlers those changes raise write to the live settings.
        /// </summary>
        private void radioButtonFlashOff_CheckedChanged(object sender, System.EventArgs e)
        {
            bFlashOn = false;
            lblRed.Text="Live Red";
            lblBlue.Text="Live Blue";
            lblColor.Text="Live Color";
            IrisUp.Text="Live Iris Up";
            IrisDown.Text="Live Iris Down";
            btnCapture.Text="Live Capture";
            RedUpDown.Value = iRedGain;
            BlueUpDown.Value = iBlueGain;
            ColorUpDown.Value= iColorGain;
            LivAdjustments.Text = "Live Adjustments";
            btnPreviewDefaults.Text="Live Defaults";
            FlashIris_textbox.Text="NA";
            btnCapture.Text="Live Capture";
        }

        /// <summary>
        /// Flash counterpart: bFlashOn is set first so the gain controls' handlers write the flash
        /// settings, then SetFlashIrisString replaces the plain level with its distance label.
        /// </summary>
        private void radioButtonFlashOn_CheckedChanged(object sender, System.EventArgs e)
        {
            bFlashOn = true;
            lblRed.Text="Flash Red";
            lblBlue.Text="Flash Blue";
            lblColor.Text="Flash Color";
            IrisUp.Text="Flash Iris Up";
            IrisDown.Text="Flash Iris Down";
            btnCapture.Text="Flash Capture";
            LivAdjustments.Text = "Flash Adjustments";
            RedUpDown.Value = iFlashRedGain;
            BlueUpDown.Value = iFlashBlueGain;
            ColorUpDown.Value= iFlashColorGain;
            btnPreviewDefaults.Text="Flash Defaults";
            FlashIris_textbox.Text=Convert.ToString(FlashIrisLevel);
            SetFlashIrisString();

            btnCapture.Text="Flash Capture";
        }

        /// <summary>
        /// Sets the speed for the next MouseDown; a motion already running keeps the speed it was
        /// started with.
        /// </summary>
        private void radioButtonPTZSlow_CheckedChanged(object sender, System.EventArgs e)
        {
            iPTZSpeed = 0;
        }

        private void radioButtonPTZMed_CheckedChanged(object sender, System.EventArgs e)
        {
            iPTZSpeed = 1;
        }

        private void radioButtonFast_CheckedChanged(object sender, System.EventArgs e)
        {
            iPTZSpeed = 2;
        }

        /// <summary>
        /// Records the type used by the next capture and by the save and free logic, whose checks
        /// depend on eCaptureType's numeric order.
        /// </summary>
        private void radioButtonCaptureDDB_CheckedChanged(object sender, System.EventArgs e)
        {
            iCaptureType = (int)eCaptureType.DDB;
        }

        private void radioButtonCaptureTypeDIB_CheckedChanged(object sender, System.EventArgs e)
        {
            iCaptureType = (int)eCaptureType.DIB;
        }

        private void radioButtonCaptureTypeClipBoard_CheckedChanged(object sender, System.EventArgs e)
        {
            iCaptureType = (int)eCaptureType.CLIPBOARD;
        }

        private void radioButtonCaptureTypeJPG_CheckedChanged(object sender, System.EventArgs e)
        {
            iCaptureType = (int)eCaptureType.JPG;
        }

        private void radioButtonCaptureTypeBMP_CheckedChanged(object sender, System.EventArgs e)
        {
            iCaptureType = (int)eCaptureType.BMP;
        }




	
        /// <summary>
        /// Drops the previewed capture: tells the device to discard it, hides the preview buttons,
        /// shrinks the form back to OriginalSize, frees a DIB or DDB handle and restarts live video
        /// at the last position and scale.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            int ErrorLevel;

            //******Return Camera to live display***********
            MelneFen_Control(VC_DiscardPreviewImage,0,0,0,0);
            btnClear.Visible = false;
            btnSaveImage.Visible = false;
            // OriginalSize was saved by IncreaseScreenSize when the preview opened.
            this.Size = OriginalSize;
            btnCapture.Enabled = true;
            vScrollBarRedPaint.Enabled = false;
            vScrollBarBluePaint.Enabled = false;
            //**************************************************
            //*****Clear the Image handle from memory*********
            if(iCaptureType==(int)eCaptureType.DIB)
                ErrorLevel = GlobalFree(ImageHandle);
            else if(iCaptureType==(int)eCaptureType.DDB)
                ErrorLevel = DeleteObject(ImageHandle);
            //Reinit the system
            ErrorLevel = MelneFen_Control(VC_DisplayVideo,iHPos,iVPos,iHScale,iVScale);
            if(ErrorLevel < 0)
            {
                MessageBox.Show("Error in camera system, Reinitialize camera");
            }
            DisplayVideoWindow.Show();
        }

        /// <summary>
        /// Close System: stops the display, releases the device, closes the Dialog and disables the
        /// device controls. Clearing ShowImage makes the next Init System build a new Dialog in
        /// place of the closed one.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            ShowImage = false;
            MelneFen_Control(VC_NoVideoDisplay,0,0,0,0);
            MelneFen_Control(VC_CloseCard,this.Handle.ToInt32(),0,0,0);

            DisplayVideoWindow.Close();

            EnableControls(false);

        }

        /// <summary>
        /// Rotation 0: resets the boxes and fields to 625 by 477 with crop start 4,3, then sends
        /// rotation, crop and display in that order and resizes the Dialog to the scale.
        /// </summary>
        private void radioButton1_CheckedChanged_1(object sender, System.EventArgs e)
        {
            DisplayVideoWindow.Visible = false;
            //*******Restore Crop and Scaling Values************
            txtHorzPos.Text = "0";
            txtVertPos.Text = "0";
            txtHorzSize.Text = "625";
            txtVertSize.Text = "477";
            txtXCrop.Text = "4";
            txtYCrop.Text = "3";
            txtHScale.Text = "625";
            txtVScale.Text = "477";

            iHSize = 625;
            iVSize = 477;
            
            iHScale = iHSize;
            iVScale = iVSize;
            DisplayVideoWindow.iHSize = iHSize;
            DisplayVideoWindow.iVSize = iVSize;

            iXCropStart = Convert.ToInt32(txtXCrop.Text);
            iYCropStart = Convert.ToInt32(txtYCrop.Text);

            MelneFen_Control(VC_RotateLiveDisplay,0,0,0,0); //Normal display
            
            MelneFen_Control(VC_SetCropParameters,iXCropStart,iYCropStart,iHSize,iVSize);

            ErrorLevel = MelneFen_Control(VC_DisplayVideo,0,0,iHScale,iVScale);
            if(ErrorLevel < 0)
            {
                MessageBox.Show("Error in camera system, Reinitialize camera");
            }

            DisplayVideoWindow.ClientSize = new System.Drawing.Size(iHScale,iVScale);
            DisplayVideoWindow.Visible = true;

            RotationValue=0;

        }

        /// <summary>
        /// Rotation 90: width and height swap to 477 by 625; the steps are otherwise those of
        /// rotation 0, with 90 sent in VC_RotateLiveDisplay.
        /// </summary>
        private void radioButton2_CheckedChanged_1(object sender, System.EventArgs e)
        {
            DisplayVideoWindow.Visible = false;
            //*******Restore Crop and Scaling Values************
            txtHorzPos.Text = "0";
            txtVertPos.Text = "0";
            txtHorzSize.Text = "477";
            txtVertSize.Text = "625";
            txtXCrop.Text = "4";
            txtYCrop.Text = "3";
            txtHScale.Text = "477";
            txtVScale.Text = "625";

            iHSize = 477;
            iVSize = 625;
            
            iHScale = iHSize;
            iVScale = iVSize;
            DisplayVideoWindow.iHSize = iHSize;
            DisplayVideoWindow.iVSize = iVSize;

            iXCropStart = Convert.ToInt32(txtXCrop.Text);
            iYCropStart = Convert.ToInt32(txtYCrop.Text);

            MelneFen_Control(VC_RotateLiveDisplay,90,0,0,0);
            MelneFen_Control(VC_SetCropParameters,iXCropStart,iYCropStart,iHSize,iVSize);

            ErrorLevel = MelneFen_Control(VC_DisplayVideo,0,0,iHScale,iVScale);
            if(ErrorLevel < 0)
            {
                MessageBox.Show("Error in camera system, Reinitialize camera");
            }

            DisplayVideoWindow.ClientSize = new System.Drawing.Size(iHScale,iVScale);
            DisplayVideoWindow.Visible = true;

            RotationValue=90;
        }

        /// <summary>
        /// Rotation 270: the same swapped 477 by 625 size as rotation 90, with 270 sent.
        /// </summary>
        private void radioButton3_CheckedChanged_1(object sender, System.EventArgs e)
        {
            DisplayVideoWindow.Visible = false;
            //*******Restore Crop and Scaling Values************
            txtHorzPos.Text = "0";
            txtVertPos.Text = "0";
            txtHorzSize.Text = "477";
            txtVertSize.Text = "625";
            txtXCrop.Text = "4";
            txtYCrop.Text = "3";
            txtHScale.Text = "477";
            txtVScale.Text = "625";

            iHSize = 477;
            iVSize = 625;
            
            iHScale = iHSize;
            iVScale = iVSize;
            DisplayVideoWindow.iHSize = iHSize;
            DisplayVideoWindow.iVSize = iVSize;

            iXCropStart = Convert.ToInt32(txtXCrop.Text);
            iYCropStart = Convert.ToInt32(txtYCrop.Text);

            MelneFen_Control(VC_RotateLiveDisplay,270,0,0,0);
            MelneFen_Control(VC_SetCropParameters,iXCropStart,iYCropStart,iHSize,iVSize);

            ErrorLevel = MelneFen_Control(VC_DisplayVideo,0,0,iHScale,iVScale);
            if(ErrorLevel < 0)
            {
                MessageBox.Show("Error in camera system, Reinitialize camera");
            }

            DisplayVideoWindow.ClientSize = new System.Drawing.Size(iHScale,iVScale);
            DisplayVideoWindow.Visible = true;

            RotationValue=270;

        }

        /// <summary>
        /// Shows the zoom reading in the text box, with readings of 16531 and up shown as 16531;
        /// the scroll bar is not updated here.
        /// </summary>
        private void btnReadZoom_Click(object sender, System.EventArgs e)
        {
            int ZoomPos;
            ZoomPos=MelneFen_Control(VC_ReadZoomPosition,0,0,0,0);
            if(ZoomPos >= 16531)
				ZoomPos=16531;			
            txtZoomPos.Text = ZoomPos.ToString();

        }

        /// <summary>
        /// Sends the typed position directly; text that is not a whole number shows a message and
        /// sends nothing.
        /// </summary>
        private void btnSetZoomPos_Click(object sender, System.EventArgs e)
        {
            try
            {
                MelneFen_Control(VC_SetZoomPosition,Convert.ToInt32(txtZoomPos.Text),0,0,0);
            }
            catch(FormatException)
            {
                MessageBox.Show("Enter a whole number for the zoom position");
            }

        }

        /// <summary>
        /// Only stores the value; btnCapture_Click sends it as Param1 of the next capture.
        /// </summary>
        private void numericUpDownCaptureSharpness_ValueChanged(object sender, System.EventArgs e)
        {
            CaptureSharpness = (int)numericUpDownCaptureSharpness.Value;
        }

        /// <summary>
        /// Sends the live sharpness to the device as soon as the value changes.
        /// </summary>
        private void numericUpDownLiveSharpness_ValueChanged(object sender, System.EventArgs e)
        {
            FGSharpness = (int)numericUpDownLiveSharpness.Value; 
            MelneFen_Control(VC_SetFrameGrabberSharpness,FGSharpness,0,0,0);
        }

        /// <summary>
        /// Clears both live gain fields and, with flash off, the shown controls, whose handlers
        /// then send 0, before running white balance. With flash on, the flash gains and the shown
        /// controls are left as they are.
        /// </summary>
        private void btnAutoWhite_Click(object sender, System.EventArgs e)
        {
            iRedGain =0;
            iBlueGain=0;
            if(!bFlashOn)
            {
                RedUpDown.Value = 0;
                BlueUpDown.Value = 0;

            }
            MelneFen_Control(VC_AutoWhite,0,0,0,0);

        }

        /// <summary>
        /// Returning to raw size sends 0 by 0 to VC_ScaleCapturedImage at once, resets both boxes
        /// to 0 and locks them.
        /// </summary>
        private void radioRawPixels_CheckedChanged(object sender, System.EventArgs e)
        {
            if(radioRawPixels.Checked)
            {
                iCapturedScaleWidth = 0;
                iCapturedScaleHeight = 0;
                MelneFen_Control(VC_ScaleCapturedImage,iCapturedScaleWidth,iCapturedScaleHeight,0,0);
                txtCapturedScaleWidth.Text=iCapturedScaleWidth.ToString();
                txtCapturedScaleHeight.Text=iCapturedScaleHeight.ToString();
                txtCapturedScaleWidth.Enabled = false;
                txtCapturedScaleHeight.Enabled = false;
            }

        }

        /// <summary>
        /// radioRawPixels starts disabled in the designer and is enabled here, so it can be chosen
        /// only after Scale Pixels has been.
        /// </summary>
        private void radioScalePixels_CheckedChanged(object sender, System.EventArgs e)
        {
            if(radioScalePixels.Checked)
            {
                // Only the text boxes are enabled here. The typed size is sent with the next
                // capture, in btnCapture_Click.
                txtCapturedScaleWidth.Enabled = true;
                txtCapturedScaleHeight.Enabled = true;
                radioRawPixels.Enabled = true;
            }

        }

        /// <summary>
        /// Held-button tilt up, with the same guard and speed choice as the zoom buttons; the
        /// matching MouseUp sends the pan/tilt stop.
        /// </summary>
        private void bntTiltUp_MouseDown(object sender, MouseEventArgs e)
        {
            if(CameraMotion!=eCameraMotion.None)
                return;

            switch(iPTZSpeed)
            {
                case 0:	MelneFen_Control(VC_TiltUpSlow,0,0,0,0);
                    break;
                case 1: MelneFen_Control(VC_TiltUp,0,0,0,0);
                    break;
                case 2:	MelneFen_Control(VC_TiltUpFast,0,0,0,0);
                    break;
                default: MelneFen_Control(VC_TiltUp,0,0,0,0);
                    break;
            }
            CameraMotion = eCameraMotion.TiltUp;
        }

        /// <summary>
        /// Stops pan and tilt and frees CameraMotion for the next press.
        /// </summary>
        private void bntTiltUp_MouseUp(object sender, MouseEventArgs e)
        {
            MelneFen_Control(VC_PanTiltStop,0,0,0,0);
            CameraMotion = eCameraMotion.None;
        }

        /// <summary>
        /// Tilt down follows the same guard, speed choice and motion record as tilt up.
        /// </summary>
        private void btnTiltDown_MouseDown(object sender, MouseEventArgs e)
        {
            if(CameraMotion!=eCameraMotion.None)
                return;

            switch(iPTZSpeed)
            {
                case 0:	MelneFen_Control(VC_TiltDownSlow,0,0,0,0);
                    break;
                case 1: MelneFen_Control(VC_TiltDown,0,0,0,0);
                    break;
                case 2:	MelneFen_Control(VC_TiltDownFast,0,0,0,0);
                    break;
                default: MelneFen_Control(VC_TiltDown,0,0,0,0);
                    break;
            }
            CameraMotion = eCameraMotion.TiltDown;
        }

        private void btnTiltDown_MouseUp(object sender, MouseEventArgs e)
        {
            MelneFen_Control(VC_PanTiltStop,0,0,0,0);
            CameraMotion = eCameraMotion.None;

        }

        /// <summary>
        /// Pan left uses the same pattern, recording PanLeft so other presses are ignored until
        /// mouse-up.
        /// </summary>
        private void btnPanLeft_MouseDown(object sender, MouseEventArgs e)
        {
            if(CameraMotion != eCameraMotion.None)
                return;

            switch(iPTZSpeed)
            {
                case 0: MelneFen_Control(VC_PanLeftSlow,0,0,0,0);
                    break;
                case 1: MelneFen_Control(VC_PanLeft,0,0,0,0);
                    break;
                case 2: MelneFen_Control(VC_PanLeftFast,0,0,0,0);
                    break;
                default: MelneFen_Control(VC_PanLeft,0,0,0,0);
                    break;
            }
            CameraMotion = eCameraMotion.PanLeft;
        }

        private void btnPanLeft_MouseUp(object sender, MouseEventArgs e)
        {
            MelneFen_Control(VC_PanTiltStop,0,0,0,0);
            CameraMotion = eCameraMotion.None;
        }

        /// <summary>
        /// Pan right uses the same pattern, recording PanRight.
        /// </summary>
        private void btnPanRight_MouseDown(object sender, MouseEventArgs e)
        {
            if(CameraMotion != eCameraMotion.None)
                return;

            switch(iPTZSpeed)
            {
                case 0:	MelneFen_Control(VC_PanRightSlow,0,0,0,0);
                    break;
                case 1: MelneFen_Control(VC_PanRight,0,0,0,0);
                    break;
                case 2:	MelneFen_Control(VC_PanRightFast,0,0,0,0);
                    break;
                default: MelneFen_Control(VC_PanRight,0,0,0,0);
                    break;
            }
            CameraMotion = eCameraMotion.PanRight;
        }

        private void btnPanRight_MouseUp(object sender, MouseEventArgs e)
        {
            MelneFen_Control(VC_PanTiltStop,0,0,0,0);
            CameraMotion = eCameraMotion.None;
        }

        /// <summary>
        /// Sends both pixel offsets, each limited to -600 to 600 by its box, in one
        /// VC_SetPTZPosition call.
        /// </summary>
        private void btnPositionCamera_Click(object sender, System.EventArgs e)
        {
            int xPixel = (int)numericUpDownXPixels.Value;
            int yPixel = (int)numericUpDownYPixels.Value;
            
            MelneFen_Control(VC_SetPTZPosition,xPixel,yPixel,0,0);                                            
        }

        /// <summary>
        /// Sends VC_SetPanTiltCenter with all arguments 0.
        /// </summary>
        private void btnHome_Click(object sender, System.EventArgs e)
        {
            MelneFen_Control(VC_SetPanTiltCenter,0,0,0,0);                                    
        }

        /// <summary>
        /// Checked is tested because CheckedChanged also fires when the button is cleared; only the
        /// button becoming checked sends its setting, 0 for Off and 1 for On.
        /// </summary>
        private void radioButtonCorrectionOff_CheckedChanged(object sender, System.EventArgs e)
        {
            if(radioButtonCorrectionOff.Checked)
            {
                MelneFen_Control(VC_SetFlashColorCorrectionType,0,0,0,0);
            }

        }

        private void radioButtonCorrectionOn_CheckedChanged(object sender, System.EventArgs e)
        {
            if(radioButtonCorrectionOn.Checked)
            {
                MelneFen_Control(VC_SetFlashColorCorrectionType,1,0,0,0);
            }
        }

        /// <summary>
        /// Sends the bar's value as the live brightness; with Maximum 15 and LargeChange 1 the user
        /// can reach 0 to 15.
        /// </summary>
        private void hScrollBarSetLiveBrightness_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            MelneFen_Control(VC_SetLiveBrightness,hScrollBarSetLiveBrightness.Value,0,0,0);
        }

        /// <summary>
        /// Shared by btnShowVideo and button1: restarts live video at position 0,0 with the current
        /// scale and resets the Freeze button's text.
        /// </summary>
        private void button1_Click_1(object sender, System.EventArgs e)
        {
            ErrorLevel = MelneFen_Control(VC_DisplayVideo,0,0,iHScale, iVScale);
            btnFreeze.Text = "Freeze";
            if(ErrorLevel < 0)
            {
                MessageBox.Show("Error in camera system, Reinitialize camera");
            }
        
        }

        /// <summary>
        /// Moves zoom straight to the bar's value and shows it; with SmallChange and LargeChange
        /// both 200, clicks move the bar in steps of 200.
        /// </summary>
        private void hScrollBarZoom_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            int ZoomPosition = hScrollBarZoom.Value;

            MelneFen_Control(VC_SetZoomPosition,ZoomPosition,0,0,0);
            txtZoomPos.Text = ZoomPosition.ToString();
        }



        /// <summary>
        /// Uses the bar's value as the flash level, sends it and rebuilds the distance label and
        /// compensation.
        /// </summary>
        private void hScrollBarFlashLevel_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            FlashIrisLevel = hScrollBarFlashLevel.Value;
            MelneFen_Control(VC_SetFlashIrisLevel,FlashIrisLevel,0,0,0);
           SetFlashIrisString();
        }




        private void radioButtonFlashOff_CheckedChanged_1(object sender, System.EventArgs e)
        {


        }

        private void radioButtonFlashOn_CheckedChanged_1(object sender, System.EventArgs e)
        {


        }
        /// <summary>
        /// Sends both corrections together because VC_ColorCorrectImage takes red and blue in one
        /// call, then redraws the preview with VC_DisplayCapture. The bar is negated: dragging red
        /// up to -20 sends 20.
        /// </summary>
        private void vScrollBarRedPaint_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            int RedColorCorrection = -vScrollBarRedPaint.Value;
            int BlueColorCorrection = -vScrollBarBluePaint.Value;

            //Red color correction value is then changed
            MelneFen_Control(VC_ColorCorrectImage,RedColorCorrection,BlueColorCorrection,0,0);

            textBoxRedColorCorrection.Text=RedColorCorrection.ToString();
            
            MelneFen_Control(VC_DisplayCapture,this.Handle.ToInt32(),OriginalSize.Width,0,0);

        }

        /// <summary>
        /// Blue counterpart; it reads the red bar too, so the red correction is sent again
        /// unchanged.
        /// </summary>
        private void vScrollBarBluePaint_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            int RedColorCorrection;
            int BlueColorCorrection = -vScrollBarBluePaint.Value;

            RedColorCorrection = -vScrollBarRedPaint.Value;

            //Blue color correction value is then changed
            MelneFen_Control(VC_ColorCorrectImage,RedColorCorrection,BlueColorCorrection,0,0);

            textBoxBlueColorCorrection.Text=BlueColorCorrection.ToString();

            MelneFen_Control(VC_DisplayCapture,this.Handle.ToInt32(),OriginalSize.Width,0,0);

        }

        /// <summary>
        /// Keeps the previewed capture. Errors are judged with the same type rules as
        /// btnCapture_Click; on success a DDB is shown in pictureBox1, while other types return to
        /// live video, shrink the form and free a DIB handle.
        /// </summary>
        private void btnSaveImage_Click(object sender, System.EventArgs e)
        {
            //*******Save the Image: DDB/DIB/Clipboard***************
            ImageHandle = MelneFen_Control(VC_SaveCapturedImage,0,0,0,0);
            if( (ImageHandle ==0) && ((iCaptureType==(int)eCaptureType.DIB) || (iCaptureType==(int)eCaptureType.DDB)))
            {
                MessageBox.Show("Error in DIB or DDB Handle");
            }else
                if( (ImageHandle<1) && (iCaptureType >= (int)eCaptureType.CLIPBOARD) )
            {
                MessageBox.Show("Error #" + ImageHandle.ToString() + "in VC_SaveCapture");
            }else
            {
            //*****Close Return Camera to live display***********
            btnClear.Visible = false;
            btnSaveImage.Visible = false;
            vScrollBarRedPaint.Enabled = false;
            vScrollBarBluePaint.Enabled = false;
            //**************************************************/
            if(iCaptureType == (int)eCaptureType.DDB)
            {
                DisplayDDBOnScreen();
            }else
            {
                //*****Clear the Image handle from memory*********
                ErrorLevel = MelneFen_Control(VC_DisplayVideo,iHPos,iVPos,iHScale,iVScale);
                if(ErrorLevel < 0)
                {
                    MessageBox.Show("Error in camera system, Reinitialize camera");
                }
            
                DisplayVideoWindow.Show();
                this.Size = OriginalSize;
                btnCapture.Enabled = true;
                if(iCaptureType==(int)eCaptureType.DIB)
                    ErrorLevel = GlobalFree(ImageHandle);
            }
            }
        }
        /// <summary>
        /// Shows the DDB in pictureBox1 beside the original form area with a Clear DDB button under
        /// it, and disables Capture until that button is pressed.
        /// </summary>
        void DisplayDDBOnScreen()
        {
            if(ImageHandle != 0)
            {
                // With preview on, DisplayPreviewCapture has already widened the form and saved
                // OriginalSize, so the form is widened here only when preview was off.
                if(!radioPreviewOn.Checked)
                	IncreaseScreenSize();

                //Make and place PictureBox on the screen
                pictureBox1.Location = new System.Drawing.Point(OriginalSize.Width,0);
                pictureBox1.Size = new System.Drawing.Size(iHScale,iVScale);
                // The previous image is disposed before being replaced; Image.FromHbitmap builds a
                // new Bitmap from the handle, and the handle itself is deleted later in
                // btnClearDDB_Click.
                if(pictureBox1.Image != null)
                    pictureBox1.Image.Dispose();
                pictureBox1.Image = Image.FromHbitmap((IntPtr)ImageHandle);
                pictureBox1.Visible = true;

                btnClearDDB.Size =  new System.Drawing.Size(iHScale,20);
                btnClearDDB.Location = new System.Drawing.Point(OriginalSize.Width,iVScale+2);
                btnClearDDB.Visible = true;

                btnCapture.Enabled = false;
            }

        }
        /// <summary>
        /// Saves the current size as OriginalSize, then widens the form by iHSize and makes it tall
        /// enough for the video. If iVSize exceeds OriginalSize.Height minus 50, the height becomes
        /// iVSize + 75: from 560 by 830 with iHSize 625 and iVSize 477 the form becomes 1185 by
        /// 830, and with iVSize 900 the height becomes 975.
        /// </summary>
        void IncreaseScreenSize()
        {
            OriginalSize=this.Size;
            int Y;
            if(iVSize > OriginalSize.Height-50)
            {
            	Y=iVSize+75;
            }else
            	Y=OriginalSize.Height;
            //****This may need to be adjusted for certain video modes
            this.Size = new System.Drawing.Size(this.Width+iHSize,Y);
            //***********************************
        }
        /// <summary>
        /// Zeroes both paint bars and the correction, then redraws the preview. Setting Value
        /// raises no Scroll event, so the command is sent here directly.
        /// </summary>
        private void buttonDefaultColorCorrection_Click(object sender, System.EventArgs e)
        {
            vScrollBarRedPaint.Value=0;
            vScrollBarBluePaint.Value=0;
            MelneFen_Control(VC_ColorCorrectImage,0,0,0,0);

            textBoxRedColorCorrection.Text="0";            
            textBoxBlueColorCorrection.Text="0";
            
            MelneFen_Control(VC_DisplayCapture,this.Handle.ToInt32(),OriginalSize.Width,0,0);
        }

        /// <summary>
        /// Hides the DDB view, deletes the bitmap handle, restarts live video, shows the Dialog and
        /// shrinks the form back to OriginalSize.
        /// </summary>
        private void btnClearDDB_Click(object sender, System.EventArgs e)
        {
            btnClearDDB.Visible = false;
            pictureBox1.Visible = false;
            int ErrorLevel = DeleteObject(ImageHandle);
            ErrorLevel = MelneFen_Control(VC_DisplayVideo,iHPos,iVPos,iHScale,iVScale);
            if(ErrorLevel < 0)
            {
                MessageBox.Show("Error in camera system, Reinitialize camera");
            }
            
            DisplayVideoWindow.Show();
            this.Size = OriginalSize;
            btnCapture.Enabled = true;
        
        }

        /// <summary>
        /// Does the same work as radioButtonFlashOn_CheckedChanged, so both can run on a click that
        /// checks the button.
        /// </summary>
        private void radioButtonFlashOn_Click(object sender, System.EventArgs e)
        {
            bFlashOn = true;
            lblRed.Text="Flash Red";
            lblBlue.Text="Flash Blue";
            lblColor.Text="Flash Color";
            IrisUp.Text="Flash Iris Up";
            IrisDown.Text="Flash Iris Down";
            btnCapture.Text="Flash Capture";
            LivAdjustments.Text = "Flash Adjustments";
            RedUpDown.Value = iFlashRedGain;
            BlueUpDown.Value = iFlashBlueGain;
            ColorUpDown.Value= iFlashColorGain;
            btnPreviewDefaults.Text="Flash Defaults";
            FlashIris_textbox.Text = Convert.ToString(FlashIrisLevel);
            SetFlashIrisString();

            btnPreviewDefaults.Text="Flash Defaults";
        }

        /// <summary>
        /// Does the same work as radioButtonFlashOff_CheckedChanged, apart from the repeated
        /// capture button text.
        /// </summary>
        private void radioButtonFlashOff_Click(object sender, System.EventArgs e)
        {
            bFlashOn = false;
            lblRed.Text="Live Red";
            lblBlue.Text="Live Blue";
            lblColor.Text="Live Color";
            IrisUp.Text="Live Iris Up";
            IrisDown.Text="Live Iris Down";
            btnCapture.Text="Live Capture";
            RedUpDown.Value = iRedGain;
            BlueUpDown.Value = iBlueGain;
            ColorUpDown.Value= iColorGain;
            LivAdjustments.Text = "Live Adjustments";
            btnPreviewDefaults.Text="Live Defaults";
            FlashIris_textbox.Text="NA";
        }
        /// <summary>
        /// The Init System button takes the opposite state of the listed controls. Pan, tilt, Home,
        /// Position Camera and the scroll bars are not in the list and keep their own enabled
        /// state.
        /// </summary>
        void EnableControls(Boolean On)
        {
            if(On)
                btnInitSystem.Enabled = false;
            else
                btnInitSystem.Enabled = true;

            IrisDown.Enabled = On;
            IrisUp.Enabled = On;
            RedUpDown.Enabled = On;
            BlueUpDown.Enabled = On;
            btnAutoWhite.Enabled = On;
            btnCapture.Enabled = On;
            btnCloseCard.Enabled = On;
            btnDisplayVideo.Enabled = On;
            btnFreeze.Enabled = On;
            btnPreviewDefaults.Enabled = On;
            btnReadZoom.Enabled = On;
            btnSetZoomPos.Enabled = On;
            btnShowVideo.Enabled = On;
            btnTurnOffVideo.Enabled = On;
            btnZoomIn.Enabled = On;
            btnZoomOut.Enabled = On;
            numericUpDownLiveSharpness.Enabled = On;
            groupBox6.Enabled = On;

        }


    }
}
