/*
 * A top-most form with no control box that drives a camera through the native VALCam_Control entry
 * point. A double-click sends a pan/tilt offset measured from the form's centre. A left-button
 * drag sends the drag's displacement. Closing the form sends the no-video-display command. The
 * public iHSize and iVSize fields set the centre used by double-clicks, so they need values before
 * a double-click gives a centred result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Dialog.
	/// </summary>
	public class Dialog : System.Windows.Forms.Form
	{
		// Control Commands
		private const Int32 VC_InitSystem = 0;
		/// <summary>
		/// Command codes passed as the first argument to VALCam_Control. The Slow and Fast movement
		/// variants use codes in the 200s, separate from the plain movement codes.
		/// </summary>
		private const Int32 VC_DisplayVideo = 1;
		private const Int32 VC_Freeze = 2;
		private const Int32 VC_NoVideoDisplay = 3;
		private const Int32 VC_LiveCapture= 4;
		private const Int32 VC_SetFlashIrisLevel = 5;
		private const Int32 VC_FastCapture = 200;
		private const Int32 VC_SendWindowHandle = 6; // send the window handle to activate snaphot when hit Space key
		private const Int32 VC_FlashCapture = 7;
		private const Int32 VC_TiltUp = 8;
		private const Int32 VC_TiltUpSlow = 218;
		private const Int32 VC_TiltUpFast = 224;
		private const Int32 VC_TiltDown = 9;
		private const Int32 VC_TiltDownSlow = 219;
		private const Int32 VC_TiltDownFast = 225;
		private const Int32 VC_PanLeft = 10;
		private const Int32 VC_PanLeftSlow = 220;
		private const Int32 VC_PanLeftFast = 226;
		private const Int32 VC_PanRight = 11;
		private const Int32 VC_PanRightSlow = 221;
		private const Int32 VC_PanRightFast = 227;
		private const Int32 VC_ZoomIn = 13;
		private const Int32 VC_ZoomInSlow = 222;
		private const Int32 VC_ZoomInFast = 228;
		private const Int32 VC_ZoomOut = 14;
		private const Int32 VC_ZoomOutSlow = 223;
		private const Int32 VC_ZoomOutFast = 229;
		private const Int32 VC_PanTiltStop = 12;
		private const Int32 VC_ZoomStop = 15;
		private const Int32 VC_SaveIniFile = 17;
		private const Int32 VC_CloseCard = 20;
		private const Int32 VC_LiveIrisUp = 42;
		private const Int32 VC_LiveIrisDown = 43;
		private const Int32 VC_ReturnLiveRed = 31;
		private const Int32 VC_ReturnLiveBlue = 32;
		private const Int32 VC_ReturnLiveColor = 33;
		private const Int32 VC_ReturnFlashRed = 34;
		private const Int32 VC_ReturnFlashBlue= 35;
		private const Int32 VC_ReturnFlashColor = 36;
		private const Int32 VC_ReturnFlashIris = 39;
		private const Int32 VC_ReturnCaptureSharpness = 130;
		private const Int32 VC_ReturnFrameGrabberSharpness = 131;	
		private const Int32 VC_ReturnCroppingWidth = 152;
		private const Int32 VC_ReturnCroppingHeight = 153;
	
		private const Int32 VC_SetRedLive = 110;
		private const Int32 VC_SetBlueLive = 111;
		private const Int32 VC_SetColorLive = 112;
		private const Int32 VC_SetRedFlash = 113;
		private const Int32 VC_SetBlueFlash = 114;
		private const Int32 VC_SetColorFlash = 115;
		private const Int32 VC_SetFrameGrabberSharpness = 120;
		private const Int32 VC_SetPreviewDefaults = 27;
		private const Int32 VC_SetFlashDefaults = 28;
		private const Int32 VC_SetCropStart = 156;
		private const Int32 VC_ReadZoomPosition= 300;
		private const Int32 VC_ReadPanPosition=   301;
		private const Int32 VC_ReadTiltPosition=  302;
		private const Int32 VC_SetZoomPosition = 303;
		private const Int32 VC_SetPTZPosition = 304;
	
		/// <summary>
		/// Width and height used only to find the centre for double-click offsets. While they stay
		/// zero, a double-click sends -e.X and e.Y.
		/// </summary>
		public int		iHSize;
		public int		iVSize;
		/// <summary>
		/// Client coordinates where the last left-button press began, read again in Dialog_MouseUp.
		/// </summary>
		private int LeftMouseDownX, LeftMouseDownY;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Every call in this form passes a command code and four integer parameters, and ignores
		/// the returned int.
		/// </summary>
		[DllImport("USB_SDK.Dll")]
		public static extern int VALCam_Control(int Msg, int Param1, int Param2, int Param3, int Param4);


		public Dialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Dialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(504, 445);
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Dialog";
			this.Text = "Dialog";
			this.TopMost = true;
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Dialog_MouseUp);
			this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Dialog_MouseDoubleClick);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Dialog_MouseDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Dialog_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		private void button1_Click(object sender, System.EventArgs e)
		{
				Close();
		}

		private void Dialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The video display is turned off before the form closes, and the close is not
			// cancelled.
			VALCam_Control(VC_NoVideoDisplay, 0, 0, 0, 0);
		}

		private void Dialog_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Example: with iHSize=640, iVSize=480 and a double-click at (400,100), this sends -80
			// and -140. The horizontal value is positive left of centre, and the vertical value is
			// positive below centre.
			VALCam_Control(VC_SetPTZPosition, iHSize/2 - e.X, e.Y - iVSize/2, 0, 0);
		}

		private void Dialog_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only left-button presses are recorded, which matches the left-only check in
			// Dialog_MouseUp.
			if ( e.Button == MouseButtons.Left )
			{
				LeftMouseDownX = e.X;
				LeftMouseDownY = e.Y;
			}
		}

		private void Dialog_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( e.Button == MouseButtons.Left )
			{
				// A press and release less than 2 pixels apart on both axes counts as a click, not
				// a drag, and sends nothing. This includes the clicks that make up a double-click.
				if (Math.Abs(LeftMouseDownX-e.X)<2 && Math.Abs(LeftMouseDownY-e.Y)<2)
					return;
				
				// Example: a drag from (100,200) to (150,180) sends 50 and 20. The signs are the
				// reverse of the double-click: rightward and upward drags give positive values.
				VALCam_Control(VC_SetPTZPosition, e.X-LeftMouseDownX, LeftMouseDownY-e.Y, 0, 0);
			}
		}

	}
}
