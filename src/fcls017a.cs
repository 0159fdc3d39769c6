/*
 * Shows the state of an external device reached through native library calls, and shows a
 * temperature decoded from it, in a Windows Forms window. On load the form restores its settings,
 * lists the devices and opens one. After that the timer's Tick runs btnRefresh_Click, which lists
 * again, reopens unless blnClosed is set, updates the clock, fetches the buffer counts and, in
 * auto mode, reads 8 bytes. rxsize carries the receive count from btnBufferState_Click to
 * btnRead_Click. strCelsius and strAutoRefresh hold the "1"/"0" settings that the menus, the
 * registry and the display share. The Enabled flags of the buttons also act as guards, so the
 * handlers do nothing when no device was listed.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System;

// Win_017

namespace Win_017
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class fcls017a : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnListDevice;
		private System.Windows.Forms.TextBox txtListDevice;
		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.TextBox txtStatus;
		private System.Windows.Forms.GroupBox grStatusAndControl;
		private System.Windows.Forms.MainMenu mnuMenu1;
		private System.Windows.Forms.StatusBar sbaStatus1;
		private System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Timer tmrTimer1;
		private System.Windows.Forms.Button btnBufferState;
		private System.Windows.Forms.TextBox txtRXBuffer;
		private System.Windows.Forms.TextBox txtTXBuffer;
		private System.Windows.Forms.Label lblRX;
		private System.Windows.Forms.Label lblTX;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.GroupBox gboGroupBox2;
		private System.Windows.Forms.Button btnRead;
		private System.Windows.Forms.TextBox txtRead;
		private System.Windows.Forms.Label lblMSB;
		private System.Windows.Forms.Label lblLSB;
		private System.Windows.Forms.TextBox txtAddress;
		private System.Windows.Forms.TextBox txtData;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.Label lblData;
		internal System.Windows.Forms.GroupBox gboConverted;
		private System.Windows.Forms.TextBox txtTemperature;
		private System.Windows.Forms.MenuItem mnuAbout;
		private System.Windows.Forms.MenuItem mnuManualRefresh;
		private System.Windows.Forms.MenuItem mnuRefresh10mS;
		private System.Windows.Forms.MenuItem mnuRefresh100mS;
		private System.Windows.Forms.MenuItem mnuRefresh1000mS;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.MenuItem mnuAutoRefresh;
		private System.Windows.Forms.MenuItem mnuCelsius;
		private System.Windows.Forms.MenuItem mnuFahrenheit;
		private System.Windows.Forms.MenuItem mnuFile;
		private System.Windows.Forms.MenuItem mnuClose;
		private System.Windows.Forms.MenuItem mnuEdit;
		private System.Windows.Forms.MenuItem mnuAutoRefreshInterval;
		private System.Windows.Forms.MenuItem mnuHelp;
		private System.Windows.Forms.MenuItem mnuSeperator1;
		private System.Windows.Forms.MenuItem mnuSeparator2;
		private System.Windows.Forms.MenuItem mnuSaveSettings;
		private System.Windows.Forms.MenuItem mnuLoadSettings;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds "1" for auto refresh and "0" for manual. It is set by the Edit menu and by
		/// mnuLoadSettings_Click, and written to the registry by mnuSaveSettings_Click.
		/// </summary>
		string strAutoRefresh;
		/// <summary>
		/// Holds "1" for Celsius and "0" for Fahrenheit, and flows the same way as strAutoRefresh.
		/// Any value other than "1" takes the Fahrenheit branches.
		/// </summary>
		string strCelsius;

		[DllImport("AID.dll")]
		private static extern   uint  FT_ListDevices();			// Windows DLL calls for listing FT245BM
		[DllImport("AID.dll")]
		private static extern   uint  FT_Open();				// Windows DLL calls for opening of FT245BM
		[DllImport("AID.dll")]
		private static extern   uint  FT_Close();				// Windows DLL calls for closing of FT245BM
		/// <summary>
		/// Fills the two counts through ref parameters. btnBufferState_Click stores them in rxsize
		/// and txsize.
		/// </summary>
		[DllImport("AID.dll")]
		private static extern   uint  FT_GetStatus(ref ulong  rxsize, ref ulong  txsize);
		/// <summary>
		/// Returns the number of bytes it actually placed in p_data. btnRead_Click subtracts that
		/// number from rxsize.
		/// </summary>
		[DllImport("AID.dll")]
		private static extern   uint  FT_Read([MarshalAs(UnmanagedType.LPArray)] byte[] p_data , ulong size);

		/// <summary>
		/// Set by each btnBufferState_Click and lowered by each btnRead_Click, so the 8-byte check
		/// in btnRead_Click sees the last count less what has been read since.
		/// </summary>
		ulong rxsize = 0;
		ulong txsize = 0;
		bool blnClosed = false;		// set by btnClose_Click, so that the timer does not open the device again


		public fcls017a()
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
			if( disposing )
			{
				if (components != null) 
				{
					// tmrTimer1 was created with this container, so disposing it here also
					// disposes the timer.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fcls017a));
			this.btnListDevice = new System.Windows.Forms.Button();
			this.txtListDevice = new System.Windows.Forms.TextBox();
			this.btnOpen = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.txtStatus = new System.Windows.Forms.TextBox();
			this.grStatusAndControl = new System.Windows.Forms.GroupBox();
			this.lblTX = new System.Windows.Forms.Label();
			this.lblRX = new System.Windows.Forms.Label();
			this.txtTXBuffer = new System.Windows.Forms.TextBox();
			this.txtRXBuffer = new System.Windows.Forms.TextBox();
			this.btnBufferState = new System.Windows.Forms.Button();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.mnuMenu1 = new System.Windows.Forms.MainMenu();
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.mnuLoadSettings = new System.Windows.Forms.MenuItem();
			this.mnuSaveSettings = new System.Windows.Forms.MenuItem();
			this.mnuClose = new System.Windows.Forms.MenuItem();
			this.mnuEdit = new System.Windows.Forms.MenuItem();
			this.mnuAutoRefresh = new System.Windows.Forms.MenuItem();
			this.mnuManualRefresh = new System.Windows.Forms.MenuItem();
			this.mnuSeperator1 = new System.Windows.Forms.MenuItem();
			this.mnuAutoRefreshInterval = new System.Windows.Forms.MenuItem();
			this.mnuRefresh10mS = new System.Windows.Forms.MenuItem();
			this.mnuRefresh100mS = new System.Windows.Forms.MenuItem();
			this.mnuRefresh1000mS = new System.Windows.Forms.MenuItem();
			this.mnuSeparator2 = new System.Windows.Forms.MenuItem();
			this.mnuCelsius = new System.Windows.Forms.MenuItem();
			this.mnuFahrenheit = new System.Windows.Forms.MenuItem();
			this.mnuHelp = new System.Windows.Forms.MenuItem();
			this.mnuAbout = new System.Windows.Forms.MenuItem();
			this.sbaStatus1 = new System.Windows.Forms.StatusBar();
			this.lblTime = new System.Windows.Forms.Label();
			this.lblDate = new System.Windows.Forms.Label();
			this.tmrTimer1 = new System.Windows.Forms.Timer(this.components);
			this.gboGroupBox2 = new System.Windows.Forms.GroupBox();
			this.lblData = new System.Windows.Forms.Label();
			this.lblAddress = new System.Windows.Forms.Label();
			this.txtData = new System.Windows.Forms.TextBox();
			this.lblLSB = new System.Windows.Forms.Label();
			this.txtRead = new System.Windows.Forms.TextBox();
			this.btnRead = new System.Windows.Forms.Button();
			this.lblMSB = new System.Windows.Forms.Label();
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.gboConverted = new System.Windows.Forms.GroupBox();
			this.txtTemperature = new System.Windows.Forms.TextBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.grStatusAndControl.SuspendLayout();
			this.gboGroupBox2.SuspendLayout();
			this.gboConverted.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnListDevice
			// 
			this.btnListDevice.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.btnListDevice.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.btnListDevice.ForeColor = System.Drawing.Color.Black;
			this.btnListDevice.Location = new System.Drawing.Point(16, 32);
			this.btnListDevice.Name = "btnListDevice";
			this.btnListDevice.Size = new System.Drawing.Size(88, 23);
			this.btnListDevice.TabIndex = 0;
			this.btnListDevice.Text = "List Device(s)";
			this.btnListDevice.Click += new System.EventHandler(this.btnListDevice_Click);
			// 
			// txtListDevice
			// 
			this.txtListDevice.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.txtListDevice.ForeColor = System.Drawing.Color.Red;
			this.txtListDevice.Location = new System.Drawing.Point(120, 32);
			this.txtListDevice.Name = "txtListDevice";
			this.txtListDevice.Size = new System.Drawing.Size(72, 24);
			this.txtListDevice.TabIndex = 1;
			this.txtListDevice.Text = "idle";
			this.txtListDevice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtListDevice.TextChanged += new System.EventHandler(this.txtListDevice_TextChanged);
			// 
			// btnOpen
			// 
			this.btnOpen.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.btnOpen.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.btnOpen.ForeColor = System.Drawing.Color.Black;
			this.btnOpen.Location = new System.Drawing.Point(32, 72);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(64, 23);
			this.btnOpen.TabIndex = 2;
			this.btnOpen.Text = "Open";
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.btnClose.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.btnClose.ForeColor = System.Drawing.Color.Black;
			this.btnClose.Location = new System.Drawing.Point(216, 72);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(64, 23);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// txtStatus
			// 
			this.txtStatus.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.txtStatus.ForeColor = System.Drawing.Color.Black;
			this.txtStatus.Location = new System.Drawing.Point(120, 72);
			this.txtStatus.Name = "txtStatus";
			this.txtStatus.Size = new System.Drawing.Size(72, 24);
			this.txtStatus.TabIndex = 4;
			this.txtStatus.Text = "Status";
			this.txtStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtStatus.TextChanged += new System.EventHandler(this.txtStatus_TextChanged);
			// 
			// grStatusAndControl
			// 
			this.grStatusAndControl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.grStatusAndControl.Controls.Add(this.lblTX);
			this.grStatusAndControl.Controls.Add(this.lblRX);
			this.grStatusAndControl.Controls.Add(this.txtTXBuffer);
			this.grStatusAndControl.Controls.Add(this.txtRXBuffer);
			this.grStatusAndControl.Controls.Add(this.txtStatus);
			this.grStatusAndControl.Controls.Add(this.btnClose);
			this.grStatusAndControl.Controls.Add(this.btnOpen);
			this.grStatusAndControl.Controls.Add(this.btnListDevice);
			this.grStatusAndControl.Controls.Add(this.txtListDevice);
			this.grStatusAndControl.Controls.Add(this.btnBufferState);
			this.grStatusAndControl.Controls.Add(this.btnRefresh);
			this.grStatusAndControl.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.grStatusAndControl.ForeColor = System.Drawing.Color.White;
			this.grStatusAndControl.Location = new System.Drawing.Point(16, 40);
			this.grStatusAndControl.Name = "grStatusAndControl";
			this.grStatusAndControl.Size = new System.Drawing.Size(304, 160);
			this.grStatusAndControl.TabIndex = 5;
			this.grStatusAndControl.TabStop = false;
			this.grStatusAndControl.Text = "Status from and Control of FT245BM";
			this.grStatusAndControl.Enter += new System.EventHandler(this.grStatusAndControl_Enter);
			// 
			// lblTX
			// 
			this.lblTX.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.lblTX.ForeColor = System.Drawing.Color.White;
			this.lblTX.Location = new System.Drawing.Point(272, 112);
			this.lblTX.Name = "lblTX";
			this.lblTX.Size = new System.Drawing.Size(16, 32);
			this.lblTX.TabIndex = 13;
			this.lblTX.Text = "TX";
			this.lblTX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblRX
			// 
			this.lblRX.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.lblRX.ForeColor = System.Drawing.Color.White;
			this.lblRX.Location = new System.Drawing.Point(120, 112);
			this.lblRX.Name = "lblRX";
			this.lblRX.Size = new System.Drawing.Size(16, 32);
			this.lblRX.TabIndex = 12;
			this.lblRX.Text = "RX";
			this.lblRX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtTXBuffer
			// 
			this.txtTXBuffer.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.txtTXBuffer.ForeColor = System.Drawing.Color.Black;
			this.txtTXBuffer.Location = new System.Drawing.Point(216, 112);
			this.txtTXBuffer.Name = "txtTXBuffer";
			this.txtTXBuffer.Size = new System.Drawing.Size(56, 24);
			this.txtTXBuffer.TabIndex = 11;
			this.txtTXBuffer.Text = "";
			this.txtTXBuffer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtTXBuffer.TextChanged += new System.EventHandler(this.txtTXBuffer_TextChanged);
			// 
			// txtRXBuffer
			// 
			this.txtRXBuffer.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.txtRXBuffer.ForeColor = System.Drawing.Color.Black;
			this.txtRXBuffer.Location = new System.Drawing.Point(136, 112);
			this.txtRXBuffer.Name = "txtRXBuffer";
			this.txtRXBuffer.Size = new System.Drawing.Size(56, 24);
			this.txtRXBuffer.TabIndex = 10;
			this.txtRXBuffer.Text = "";
			this.txtRXBuffer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtRXBuffer.TextChanged += new System.EventHandler(this.txtRXBuffer_TextChanged);
			// 
			// btnBufferState
			// 
			this.btnBufferState.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.btnBufferState.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.btnBufferState.ForeColor = System.Drawing.Color.Black;
			this.btnBufferState.Location = new System.Drawing.Point(16, 112);
			this.btnBufferState.Name = "btnBufferState";
			this.btnBufferState.Size = new System.Drawing.Size(88, 23);
			this.btnBufferState.TabIndex = 9;
			this.btnBufferState.Text = "Buffer State";
			this.btnBufferState.Click += new System.EventHandler(this.btnBufferState_Click);
			// 
			// btnRefresh
			// 
			this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.btnRefresh.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.btnRefresh.ForeColor = System.Drawing.Color.Black;
			this.btnRefresh.Location = new System.Drawing.Point(240, 24);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(56, 23);
			this.btnRefresh.TabIndex = 9;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Visible = false;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// mnuMenu1
			// 
			this.mnuMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.mnuFile,
																					 this.mnuEdit,
																					 this.mnuHelp});
			// 
			// mnuFile
			// 
			this.mnuFile.Index = 0;
			this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuLoadSettings,
																					this.mnuSaveSettings,
																					this.mnuClose});
			this.mnuFile.Text = "File";
			// 
			// mnuLoadSettings
			// 
			this.mnuLoadSettings.Index = 0;
			this.mnuLoadSettings.Text = "Load Settings";
			this.mnuLoadSettings.Click += new System.EventHandler(this.mnuLoadSettings_Click);
			// 
			// mnuSaveSettings
			// 
			this.mnuSaveSettings.Index = 1;
			this.mnuSaveSettings.Text = "Save Settings";
			this.mnuSaveSettings.Click += new System.EventHandler(this.mnuSaveSettings_Click);
			// 
			// mnuClose
			// 
			this.mnuClose.Index = 2;
			this.mnuClose.Text = "Close";
			this.mnuClose.Click += new System.EventHandler(this.mnuClose_Click);
			// 
			// mnuEdit
			// 
			this.mnuEdit.Index = 1;
			this.mnuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuAutoRefresh,
																					this.mnuManualRefresh,
																					this.mnuSeperator1,
																					this.mnuAutoRefreshInterval,
																					this.mnuSeparator2,
																					this.mnuCelsius,
																					this.mnuFahrenheit});
			this.mnuEdit.Text = "Edit";
			// 
			// mnuAutoRefresh
			// 
			this.mnuAutoRefresh.Checked = true;
			this.mnuAutoRefresh.Index = 0;
			this.mnuAutoRefresh.Text = "Auto Refresh";
			this.mnuAutoRefresh.Click += new System.EventHandler(this.mnuAutoRefresh_Click);
			// 
			// mnuManualRefresh
			// 
			this.mnuManualRefresh.Index = 1;
			this.mnuManualRefresh.Text = "Manual Refresh";
			this.mnuManualRefresh.Click += new System.EventHandler(this.mnuManualRefresh_Click);
			// 
			// mnuSeperator1
			// 
			this.mnuSeperator1.Index = 2;
			this.mnuSeperator1.Text = "-";
			// 
			// mnuAutoRefreshInterval
			// 
			this.mnuAutoRefreshInterval.Index = 3;
			this.mnuAutoRefreshInterval.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								   this.mnuRefresh10mS,
																								   this.mnuRefresh100mS,
																								   this.mnuRefresh1000mS});
			this.mnuAutoRefreshInterval.Text = "Auto Refresh Interval";
			// 
			// mnuRefresh10mS
			// 
			this.mnuRefresh10mS.Index = 0;
			this.mnuRefresh10mS.Text = "10 mS";
			this.mnuRefresh10mS.Click += new System.EventHandler(this.mnuRefresh10mS_Click);
			// 
			// mnuRefresh100mS
			// 
			this.mnuRefresh100mS.Checked = true;
			this.mnuRefresh100mS.Index = 1;
			this.mnuRefresh100mS.Text = "100 mS";
			this.mnuRefresh100mS.Click += new System.EventHandler(this.mnuRefresh100mS_Click);
			// 
			// mnuRefresh1000mS
			// 
			this.mnuRefresh1000mS.Index = 2;
			this.mnuRefresh1000mS.Text = "1000 mS";
			this.mnuRefresh1000mS.Click += new System.EventHandler(this.mnuRefresh1000mS_Click);
			// 
			// mnuSeparator2
			// 
			this.mnuSeparator2.Index = 4;
			this.mnuSeparator2.Text = "-";
			// 
			// mnuCelsius
			// 
			this.mnuCelsius.Index = 5;
			this.mnuCelsius.Text = "Celsius";
			this.mnuCelsius.Click += new System.EventHandler(this.mnuCelsius_Click);
			// 
			// mnuFahrenheit
			// 
			this.mnuFahrenheit.Index = 6;
			this.mnuFahrenheit.Text = "Fahrenheit";
			this.mnuFahrenheit.Click += new System.EventHandler(this.mnuFahrenheit_Click);
			// 
			// mnuHelp
			// 
			this.mnuHelp.Index = 2;
			this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuAbout});
			this.mnuHelp.Text = "Help";
			// 
			// mnuAbout
			// 
			this.mnuAbout.Index = 0;
			this.mnuAbout.Text = "About";
			this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
			// 
			// sbaStatus1
			// 
			this.sbaStatus1.Location = new System.Drawing.Point(0, 425);
			this.sbaStatus1.Name = "sbaStatus1";
			this.sbaStatus1.Size = new System.Drawing.Size(336, 16);
			this.sbaStatus1.TabIndex = 6;
			this.sbaStatus1.Text = "settings";
			// 
			// lblTime
			// 
			this.lblTime.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.lblTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTime.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.lblTime.Location = new System.Drawing.Point(232, 8);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(88, 23);
			this.lblTime.TabIndex = 7;
			this.lblTime.Text = "Time";
			this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblDate
			// 
			this.lblDate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.lblDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDate.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.lblDate.Location = new System.Drawing.Point(16, 8);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(208, 23);
			this.lblDate.TabIndex = 8;
			this.lblDate.Text = "Date";
			this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblDate.Click += new System.EventHandler(this.lblDate_Click);
			// 
			// tmrTimer1
			// 
			this.tmrTimer1.Enabled = true;
			this.tmrTimer1.Tick += new System.EventHandler(this.btnRefresh_Click);
			// 
			// gboGroupBox2
			// 
			this.gboGroupBox2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.gboGroupBox2.Controls.Add(this.lblData);
			this.gboGroupBox2.Controls.Add(this.lblAddress);
			this.gboGroupBox2.Controls.Add(this.txtData);
			this.gboGroupBox2.Controls.Add(this.lblLSB);
			this.gboGroupBox2.Controls.Add(this.txtRead);
			this.gboGroupBox2.Controls.Add(this.btnRead);
			this.gboGroupBox2.Controls.Add(this.lblMSB);
			this.gboGroupBox2.Controls.Add(this.txtAddress);
			this.gboGroupBox2.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.gboGroupBox2.ForeColor = System.Drawing.Color.White;
			this.gboGroupBox2.Location = new System.Drawing.Point(16, 208);
			this.gboGroupBox2.Name = "gboGroupBox2";
			this.gboGroupBox2.Size = new System.Drawing.Size(304, 112);
			this.gboGroupBox2.TabIndex = 14;
			this.gboGroupBox2.TabStop = false;
			this.gboGroupBox2.Text = "Read 8 bytes from FT245BM";
			// 
			// lblData
			// 
			this.lblData.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.lblData.Location = new System.Drawing.Point(264, 72);
			this.lblData.Name = "lblData";
			this.lblData.Size = new System.Drawing.Size(32, 23);
			this.lblData.TabIndex = 19;
			this.lblData.Text = "Data";
			this.lblData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAddress
			// 
			this.lblAddress.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.lblAddress.Location = new System.Drawing.Point(8, 72);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(56, 23);
			this.lblAddress.TabIndex = 18;
			this.lblAddress.Text = "Address";
			this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblAddress.Click += new System.EventHandler(this.lblAddress_Click);
			// 
			// txtData
			// 
			this.txtData.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.txtData.Location = new System.Drawing.Point(168, 72);
			this.txtData.Name = "txtData";
			this.txtData.Size = new System.Drawing.Size(96, 24);
			this.txtData.TabIndex = 17;
			this.txtData.Text = "";
			this.txtData.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblLSB
			// 
			this.lblLSB.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.lblLSB.Location = new System.Drawing.Point(272, 32);
			this.lblLSB.Name = "lblLSB";
			this.lblLSB.Size = new System.Drawing.Size(24, 23);
			this.lblLSB.TabIndex = 16;
			this.lblLSB.Text = "LSB";
			this.lblLSB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtRead
			// 
			this.txtRead.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.txtRead.Location = new System.Drawing.Point(128, 32);
			this.txtRead.Name = "txtRead";
			this.txtRead.Size = new System.Drawing.Size(144, 24);
			this.txtRead.TabIndex = 1;
			this.txtRead.Text = "";
			this.txtRead.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnRead
			// 
			this.btnRead.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.btnRead.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.btnRead.ForeColor = System.Drawing.Color.Black;
			this.btnRead.Location = new System.Drawing.Point(32, 32);
			this.btnRead.Name = "btnRead";
			this.btnRead.Size = new System.Drawing.Size(64, 23);
			this.btnRead.TabIndex = 0;
			this.btnRead.Text = "Read";
			this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
			// 
			// lblMSB
			// 
			this.lblMSB.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.lblMSB.Location = new System.Drawing.Point(96, 32);
			this.lblMSB.Name = "lblMSB";
			this.lblMSB.Size = new System.Drawing.Size(32, 23);
			this.lblMSB.TabIndex = 15;
			this.lblMSB.Text = "MSB";
			this.lblMSB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtAddress
			// 
			this.txtAddress.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.txtAddress.Location = new System.Drawing.Point(64, 72);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(96, 24);
			this.txtAddress.TabIndex = 14;
			this.txtAddress.Text = "";
			this.txtAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// gboConverted
			// 
			this.gboConverted.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.gboConverted.Controls.Add(this.txtTemperature);
			this.gboConverted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.gboConverted.ForeColor = System.Drawing.Color.White;
			this.gboConverted.Location = new System.Drawing.Point(16, 328);
			this.gboConverted.Name = "gboConverted";
			this.gboConverted.Size = new System.Drawing.Size(304, 88);
			this.gboConverted.TabIndex = 14;
			this.gboConverted.TabStop = false;
			this.gboConverted.Text = "Converted data from FT245BM";
			this.gboConverted.Enter += new System.EventHandler(this.gboConverted_Enter);
			// 
			// txtTemperature
			// 
			this.txtTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.txtTemperature.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.txtTemperature.Location = new System.Drawing.Point(84, 32);
			this.txtTemperature.Name = "txtTemperature";
			this.txtTemperature.Size = new System.Drawing.Size(136, 38);
			this.txtTemperature.TabIndex = 0;
			this.txtTemperature.Text = "";
			this.txtTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtTemperature.TextChanged += new System.EventHandler(this.txtTemperature_TextChanged);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(0, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 425);
			this.splitter1.TabIndex = 15;
			this.splitter1.TabStop = false;
			// 
			// fcls017a
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(336, 441);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.lblDate);
			this.Controls.Add(this.lblTime);
			this.Controls.Add(this.sbaStatus1);
			this.Controls.Add(this.grStatusAndControl);
			this.Controls.Add(this.gboGroupBox2);
			this.Controls.Add(this.gboConverted);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mnuMenu1;
			this.Name = "fcls017a";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "  017 - FT245BM interface >> TelroRix";
			this.Load += new System.EventHandler(this.fcls017a_Load);
			this.Closed += new System.EventHandler(this.fcls017a_Closed);
			this.grStatusAndControl.ResumeLayout(false);
			this.gboGroupBox2.ResumeLayout(false);
			this.gboConverted.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop on this STA thread until the form closes.
			Application.Run(new fcls017a());
			
		}

		private void fcls017a_Load(object sender, System.EventArgs e)
		{
			// Settings must be loaded before the first timer tick, because btnRefresh_Click
			// branches on strCelsius and strAutoRefresh.
			mnuLoadSettings_Click(this, EventArgs.Empty);
			tmrTimer1.Interval = 100;
			// Listing must come before opening, because btnOpen_Click returns at once while
			// btnOpen is disabled, and only the listing enables it.
			btnListDevice_Click(this,System.EventArgs.Empty);
			btnOpen_Click(this,System.EventArgs.Empty);

		
		}

		private void btnListDevice_Click(object sender, System.EventArgs e)
		{			
			// A count of zero disables the buttons, which makes the Open, Close, Buffer State and
			// Read handlers return early. Because refresh calls this on every tick, removing the
			// device clears every field within one interval.
			if (FT_ListDevices() == 0) 
				// if no string found
			{
				txtListDevice.Text = "No Device!";
				btnOpen.Enabled = false;
				btnClose.Enabled = false;
				btnBufferState.Enabled = false;
				btnRead.Enabled = false;
				txtRXBuffer.Text = "";
				txtTXBuffer.Text = "";
				txtStatus.Text = "";
				txtRead.Text = "";
				txtAddress.Text = "";
				txtData.Text = "";
				txtTemperature.Text = "";
				
			}
			else
			{
				txtListDevice.Text = Convert.ToString(FT_ListDevices()) + " Device";
				btnOpen.Enabled = true; 
				btnClose.Enabled = true; 
				btnBufferState.Enabled = true; 
				btnRead.Enabled = true;
				// A nonzero count enables all four buttons again, so the next tick can reopen the
				// device.
				btnRead.IsAccessible = true;

			}
		}
		
		private void btnOpen_Click(object sender, System.EventArgs e)
		{
			if (btnOpen.Enabled == false)
			{return;}
			// Clearing the flag lets each later tick call this handler again and reopen the
			// device.
			blnClosed = false;
			FT_Open();

			// A return of zero shows "Closed". Any other value shows "Open".
			if(FT_Open() == 0) 
			{ 
				txtStatus.Text = "Closed";
			} 
			else
			{
				txtStatus.Text = "Open"; 
			} 

		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			if (btnClose.Enabled == false)
			{return;}
			FT_Close();
			// With the flag set, btnRefresh_Click skips reopening until Open is clicked, which
			// clears the flag.
			blnClosed = true;
			txtStatus.Text = "Closed"; 

		}

		private void lblDate_Click(object sender, System.EventArgs e)
		{
			// Refresh calls this on every tick, so both labels track the clock at the timer
			// interval.
			DateTime now = System.DateTime.Now;
            lblTime.Text = now.ToLongTimeString();
            lblDate.Text = now.ToLongDateString();
		
		}

		public void btnBufferState_Click(object sender, System.EventArgs e)
		{
			if (btnBufferState.Enabled == false)
			{return;}

			// The counts stay in the fields after this call, and btnRead_Click relies on rxsize
			// from it.
			FT_GetStatus(ref rxsize, ref txsize); 
			txtRXBuffer.Text = Convert.ToString(rxsize); 
			txtTXBuffer.Text = Convert.ToString(txsize); 

		}

		private void txtRXBuffer_TextChanged(object sender, System.EventArgs e)
		{

		
		}

		private void txtStatus_TextChanged(object sender, System.EventArgs e)
		{
	

		}

		private void txtListDevice_TextChanged(object sender, System.EventArgs e)
		{

		
		}

		private void txtTXBuffer_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		private void grStatusAndControl_Enter(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// This handler is also the timer's Tick handler, so it runs on every interval. The buffer
		/// state is fetched before btnRead_Click because the read depends on those counts. A device
		/// that btnClose_Click closed stays closed until Open is clicked.
		/// </summary>
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			btnListDevice_Click(this,System.EventArgs.Empty);
			if (blnClosed == false)
			{btnOpen_Click(this,System.EventArgs.Empty);}
			lblDate_Click(this,System.EventArgs.Empty);
			btnBufferState_Click(this,System.EventArgs.Empty);


			// The status bar is rebuilt from both settings on each tick. For example, "1" and "0"
			// give "Celsius, Manual Refresh".
			if (strCelsius == "1")
			{sbaStatus1.Text = "Celsius";}
			else 
			{sbaStatus1.Text = "Fahrenheit";}
			if (strAutoRefresh == "1")
			{sbaStatus1.Text += ", Auto Refresh";}
			else
			{sbaStatus1.Text += ", Manual Refresh";}

			// Only the exact string "0" skips the read. Any other value reads.
			if (strAutoRefresh=="0")
				//manual refresh checked
			{return;}
			else
			{btnRead_Click(this,System.EventArgs.Empty);}

		}

		public void btnRead_Click(object sender, System.EventArgs e)
		{	
			if (btnRead.Enabled == false)
				//if reading facility is disabled 
			{return;}
		
			// The receive count comes from the last btnBufferState_Click, less what was read
			// since. While fewer than 8 bytes wait, no read is attempted and the fields keep their
			// last values.
			if  (rxsize < 8)
			{return;}

			// The buffer starts all zero, so any byte that FT_Read does not fill stays 0.
			byte[] pData=new Byte[8];
			uint  bytes,read,address;
			int dataInt;
			double convert = 0;
			string strConverted,strOneDecimal;
			int pos;
			
			address = 0;
			dataInt = 0;
			strConverted = "";
			strOneDecimal = "";

			txtRead.Text = "";



			read = FT_Read(pData , 8);
			rxsize -= read;

			// Each byte is written in lowercase hex with no leading zero, and commas go between
			// bytes. For example, bytes 0x76 and 0x0A give "76,a".
			for (bytes= 0 ; bytes < read ; bytes++)
			{
				txtRead.Text += Convert.ToString(pData[bytes],16); 
				if (bytes < read-1)
				{txtRead.Text += ",";}
			}	
	
			// The first four bytes are joined most significant first. For 76,54,32,10, address
			// goes 0x76 then 0x7600, 0x7654, 0x765400, 0x765432, 0x76543200 and ends at
			// 0x76543210, with no shift after the last byte.
			for (bytes = 0 ; bytes <= 3; bytes++)
			{
				address += pData[bytes];
				
				if (bytes < 3)
				{
					address = address<<8; 
				}
			}

			txtAddress.Text =  Convert.ToString(address,16);
			

			
			// On any other value the device is closed and blnClosed is set. Ticks then stop
			// reopening it, and the data and temperature fields keep their last values.
			if (address != 0x76543210)
			{
				btnClose_Click(this,System.EventArgs.Empty);
				return;
			}

			// Bytes 4 to 7 are joined the same way into a signed int. A top byte of 0x80 or more
			// gives a negative result.
			for (bytes = 4 ; bytes <= 7; bytes++)
			{
				dataInt += pData[bytes];
				
				if (bytes < 7)
				{
					dataInt = dataInt<<8; 
				}
			}

			txtData.Text =  Convert.ToString(dataInt,16);

			// For example, data 0x0C80 is 3200, 3200 × 0.0078125 = 25, and 25 − 1 gives 24.
			convert = dataInt * 0.0078125;
			convert = convert - 1;
			
			
			if (strCelsius == "1")
			{
				strConverted = Convert.ToString(convert);
				// The text is cut one character past the current culture's decimal separator, which
				// keeps one decimal digit. For example, "24.53125" becomes "24.5". A value with no
				// separator gets it and "0" appended first, so the cut always finds one.
				pos = strConverted.IndexOf(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

				if (pos == -1)
				{
					strConverted+=System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + "0";
					pos = strConverted.IndexOf(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
				}
				strOneDecimal = strConverted.Substring(0,pos+2);
				txtTemperature.Text = strOneDecimal + "°C";
			}
			else
			{
				// For example, 24 becomes 24 × 1.8 + 32 = 75.2, which is then cut to one decimal
				// in the same way as the Celsius branch.
				convert = convert * 1.8 + 32;
				strConverted = Convert.ToString(convert);
				pos = strConverted.IndexOf(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
				if (pos == -1)
				{
					strConverted+=System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + "0";
					pos = strConverted.IndexOf(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
				}
				strOneDecimal = strConverted.Substring(0,pos+2);
				txtTemperature.Text = strOneDecimal + "°F";
			}
		
		}

		private void gboConverted_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void lblTemperature_Click(object sender, System.EventArgs e)
		{
		
		}

		private void txtTemperature_TextChanged(object sender, System.EventArgs e)  
		{
		
		}

		private void lblAddress_Click(object sender, System.EventArgs e)
		{
		
		}


		private void  mnuClose_Click(object sender, System.EventArgs e)
		{
			// File > Close runs the full closing path directly: it saves the settings, closes the
			// device and shuts the form.
			fcls017a_Closed(this, EventArgs.Empty);
		
		}

		private void mnuAbout_Click(object sender, System.EventArgs e)
		{
			fclsAbout1 frmAbout = new fclsAbout1();

			// The dialog is modal, so this form's handlers wait until it is dismissed. The timer's
			// ticks are still dispatched during that wait.
			frmAbout.ShowDialog();
		}

		private void mnuManualRefresh_Click(object sender, System.EventArgs e)
		{
			mnuManualRefresh.Checked = true;
			mnuAutoRefresh.Checked = false;
			strAutoRefresh = "0";
		}

		private void mnuAutoRefresh_Click(object sender, System.EventArgs e)
		{
			mnuManualRefresh.Checked = false;
			mnuAutoRefresh.Checked = true;
			strAutoRefresh = "1";
		}

		/// <summary>
		/// The three interval items act as radio choices. The interval is not among the saved
		/// settings, and Load always sets it back to 100 ms.
		/// </summary>
		private void mnuRefresh1000mS_Click(object sender, System.EventArgs e)
		{
			mnuRefresh1000mS.Checked = true;
			mnuRefresh100mS.Checked = false;
			mnuRefresh10mS.Checked = false;
			tmrTimer1.Interval = 1000;
		
		}

		private void mnuRefresh100mS_Click(object sender, System.EventArgs e)
		{
			mnuRefresh1000mS.Checked = false;
			mnuRefresh100mS.Checked = true;
			mnuRefresh10mS.Checked = false;
			tmrTimer1.Interval = 100;
		
		}

		private void mnuRefresh10mS_Click(object sender, System.EventArgs e)
		{
			mnuRefresh1000mS.Checked = false;
			mnuRefresh100mS.Checked = false;
			mnuRefresh10mS.Checked = true;
			tmrTimer1.Interval = 10;
		

		}

		private void mnuCelsius_Click(object sender, System.EventArgs e)
		{
			mnuCelsius.Checked = true;
			mnuFahrenheit.Checked = false;
			strCelsius = "1";
			
		}

		private void mnuFahrenheit_Click(object sender, System.EventArgs e)
		{
			mnuCelsius.Checked = false;
			mnuFahrenheit.Checked = true;
			strCelsius = "0";

		}

		private void mnuLoadSettings_Click(object sender, System.EventArgs e)
		{
			// These defaults apply when the registry holds no value. Each value that is present
			// replaces its default as a string, through ToString.
			strCelsius = "1";
			strAutoRefresh = "1";
			if (Application.UserAppDataRegistry.GetValue("Celsius") != null)
			{
				strCelsius = Application.UserAppDataRegistry.GetValue("Celsius").ToString();
				
			}

			if (Application.UserAppDataRegistry.GetValue("AutoRefresh") != null)
			{
				strAutoRefresh = Application.UserAppDataRegistry.GetValue("AutoRefresh").ToString();
				
			}
		
			// The menu checks are synced to the loaded strings. Any value other than "1" checks
			// Fahrenheit or Manual Refresh.
			if (strCelsius == "1")
			{
				mnuCelsius.Checked = true;
				mnuFahrenheit.Checked = false;
				
			}

			else 
			{
				mnuCelsius.Checked = false;
				mnuFahrenheit.Checked = true;
			}

			if (strAutoRefresh == "1")
			{
				mnuAutoRefresh.Checked = true;
				mnuManualRefresh.Checked = false;
			}
			else
			{
				mnuAutoRefresh.Checked = false;
				mnuManualRefresh.Checked = true;
			}
		}

		private void mnuSaveSettings_Click(object sender, System.EventArgs e)  
		{
			// Only these two strings are stored, as values under the per-user application data
			// key.
			Application.UserAppDataRegistry.SetValue("Celsius",strCelsius);
			Application.UserAppDataRegistry.SetValue("AutoRefresh",strAutoRefresh);
	
		}

		/// <summary>
		/// This handler is wired to the form's Closed event and is also called from File &gt;
		/// Close, so settings are saved and the device is closed on both paths.
		/// </summary>
		private void fcls017a_Closed(object sender, System.EventArgs e)
		{
			// The settings are saved before the device is closed and the form is disposed.
			mnuSaveSettings_Click(this,EventArgs.Empty);
			btnClose_Click(this,EventArgs.Empty);
			Dispose();
			Close();	
		}


	}
}
