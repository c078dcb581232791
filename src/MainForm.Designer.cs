namespace BXconfig
{
  partial class MainForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.Mns_Main = new System.Windows.Forms.MenuStrip();
            this.Mmi_File = new System.Windows.Forms.ToolStripMenuItem();
            this.Mmi_File_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.Mmi_Device = new System.Windows.Forms.ToolStripMenuItem();
            this.Mmi_Device_FWdirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.Mmi_Device_FWupdate = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuItem_Device_Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MainMenuItem_Device_TesterStart = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuItem_Device_TesterStop = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuItem_Device_TesterOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.Mmi_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.Mmi_Help_About = new System.Windows.Forms.ToolStripMenuItem();
            this.Mmi_Help_ReleaseNotes = new System.Windows.Forms.ToolStripMenuItem();
            this.Mmi_Help_CheckForUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.Mmi_NewUpdatesAvailable = new System.Windows.Forms.ToolStripMenuItem();
            this.Tls_Main = new System.Windows.Forms.ToolStrip();
            this.Tsb_ConnOpen = new System.Windows.Forms.ToolStripButton();
            this.Tsb_ConnClose = new System.Windows.Forms.ToolStripButton();
            this.Tsb_ConnSetup = new System.Windows.Forms.ToolStripButton();
            this.Tss_Conn = new System.Windows.Forms.ToolStripSeparator();
            this.Tsl_Addr = new System.Windows.Forms.ToolStripLabel();
            this.Tst_Addr = new System.Windows.Forms.ToolStripTextBox();
            this.Tsb_AddrWarning = new System.Windows.Forms.ToolStripButton();
            this.Tsb_AddrError = new System.Windows.Forms.ToolStripButton();
            this.Tss_ConnAddr = new System.Windows.Forms.ToolStripSeparator();
            this.Tsb_FWupdate = new System.Windows.Forms.ToolStripButton();
            this.Tss_FW = new System.Windows.Forms.ToolStripSeparator();
            this.Tsb_Logs = new System.Windows.Forms.ToolStripButton();
            this.Tsb_DeviceLog = new System.Windows.Forms.ToolStripButton();
            this.Tscb_DeviceLog = new System.Windows.Forms.ToolStripComboBox();
            this.Tsb_ProtLog = new System.Windows.Forms.ToolStripButton();
            this.Tscb_ProtLog = new System.Windows.Forms.ToolStripComboBox();
            this.Tsb_ConnLog = new System.Windows.Forms.ToolStripButton();
            this.Tscb_ConnLog = new System.Windows.Forms.ToolStripComboBox();
            this.Tss_Logs = new System.Windows.Forms.ToolStripSeparator();
            this.Sts_Main = new System.Windows.Forms.StatusStrip();
            this.Cms_StatusStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Cmsi_ProtocolStatisticsClear = new System.Windows.Forms.ToolStripMenuItem();
            this.Tssl_ConnClosed = new System.Windows.Forms.ToolStripStatusLabel();
            this.Tssl_ConnOpen = new System.Windows.Forms.ToolStripStatusLabel();
            this.Tssl_ConnType = new System.Windows.Forms.ToolStripStatusLabel();
            this.Tssl_ConnStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.Tssll_ConnTXB = new MiscLib.Components.StatusStripItems.StatusStripLedLabel(this.components);
            this.Tssll_ConnRXB = new MiscLib.Components.StatusStripItems.StatusStripLedLabel(this.components);
            this.Tssl_ProtType = new System.Windows.Forms.ToolStripStatusLabel();
            this.Tssl_ProtTXP = new System.Windows.Forms.ToolStripStatusLabel();
            this.Tssl_ProtRXP = new System.Windows.Forms.ToolStripStatusLabel();
            this.Tssl_ProtPerc = new System.Windows.Forms.ToolStripStatusLabel();
            this.Tssl_McuVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.Tssl_PowerMode = new System.Windows.Forms.ToolStripStatusLabel();
            this.Spc_Main = new System.Windows.Forms.SplitContainer();
            this.Tab_Main = new System.Windows.Forms.TabControl();
            this.Tab_Monitor = new System.Windows.Forms.TabPage();
            this.BxMonitorView = new CommunicLib.Devices.SCT2770.Controls.SCT2770_MonitorControl();
            this.Tab_BinChart = new System.Windows.Forms.TabPage();
            this.BxBinChartView = new CommunicLib.Devices.SCT2770.Controls.SCT2770_BinAllChartControl();
            this.Tab_Setup = new System.Windows.Forms.TabPage();
            this.BxSetupView = new CommunicLib.Devices.SCT2770.Controls.SCT2770_SetupControl();
            this.Tab_Counters = new System.Windows.Forms.TabPage();
            this.BxCounterView = new CommunicLib.Devices.SCT2770.Controls.SCT2770_CounterAllControl();
            this.Tab_Leds = new System.Windows.Forms.TabPage();
            this.BxLedsView = new CommunicLib.Devices.SCT2770.Controls.SCT2770_LedAllControl();
            this.Tab_Beep = new System.Windows.Forms.TabPage();
            this.BxBeepView = new CommunicLib.Devices.SCT2770.Controls.SCT2770_BeepControl();
            this.Tab_Nfc = new System.Windows.Forms.TabPage();
            this.BxNfcView = new CommunicLib.Devices.SCT2770.Controls.SCT2770_NfcControl();
            this.Tab_Mcu = new System.Windows.Forms.TabPage();
            this.McuView = new CommunicLib.Devices.SCT2770.Controls.SCT2770_McuControl();
            this.Tab_Tester = new System.Windows.Forms.TabPage();
            this.BxTesterView = new CommunicLib.Devices.SCT2770.Controls.SCT2770_TesterControl();
            this.Tab_Agilent = new System.Windows.Forms.TabPage();
            this.AgilentView = new CommunicLib.Devices.Agilent.Agilent_UsingControl();
            this.Tab_Voltcraft = new System.Windows.Forms.TabPage();
            this.VoltcraftView = new CommunicLib.Devices.Voltcraft.Controls.Voltcraft_UsingControl();
            this.Tab_Logs = new System.Windows.Forms.TabControl();
            this.Tab_LogXb = new System.Windows.Forms.TabPage();
            this.LogXbView = new MiscLib.Terminal.TerminalControl();
            this.Tab_LogAgilent = new System.Windows.Forms.TabPage();
            this.LogAgilentView = new MiscLib.Terminal.TerminalControl();
            this.Tab_LogVoltcraft = new System.Windows.Forms.TabPage();
            this.LogVoltcraftView = new MiscLib.Terminal.TerminalControl();
            this.Mns_Main.SuspendLayout();
            this.Tls_Main.SuspendLayout();
            this.Sts_Main.SuspendLayout();
            this.Cms_StatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spc_Main)).BeginInit();
            this.Spc_Main.Panel1.SuspendLayout();
            this.Spc_Main.Panel2.SuspendLayout();
            this.Spc_Main.SuspendLayout();
            this.Tab_Main.SuspendLayout();
            this.Tab_Monitor.SuspendLayout();
            this.Tab_BinChart.SuspendLayout();
            this.Tab_Setup.SuspendLayout();
            this.Tab_Counters.SuspendLayout();
            this.Tab_Leds.SuspendLayout();
            this.Tab_Beep.SuspendLayout();
            this.Tab_Nfc.SuspendLayout();
            this.Tab_Mcu.SuspendLayout();
            this.Tab_Tester.SuspendLayout();
            this.Tab_Agilent.SuspendLayout();
            this.Tab_Voltcraft.SuspendLayout();
            this.Tab_Logs.SuspendLayout();
            this.Tab_LogXb.SuspendLayout();
            this.Tab_LogAgilent.SuspendLayout();
            this.Tab_LogVoltcraft.SuspendLayout();
            this.SuspendLayout();
            // 
            // Mns_Main
            // 
            this.Mns_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Mmi_File,
            this.Mmi_Device,
            this.Mmi_Help,
            this.Mmi_NewUpdatesAvailable});
            this.Mns_Main.Location = new System.Drawing.Point(0, 0);
            this.Mns_Main.Name = "Mns_Main";
            this.Mns_Main.Size = new System.Drawing.Size(1030, 24);
            this.Mns_Main.TabIndex = 6;
            this.Mns_Main.Text = "menuStrip1";
            // 
            // Mmi_File
            // 
            this.Mmi_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Mmi_File_Exit});
            this.Mmi_File.Name = "Mmi_File";
            this.Mmi_File.Size = new System.Drawing.Size(37, 20);
            this.Mmi_File.Text = "File";
            // 
            // Mmi_File_Exit
            // 
            this.Mmi_File_Exit.Name = "Mmi_File_Exit";
            this.Mmi_File_Exit.Size = new System.Drawing.Size(93, 22);
            this.Mmi_File_Exit.Text = "Exit";
            this.Mmi_File_Exit.Click += new System.EventHandler(this.Mmi_File_Exit_Click);
            // 
            // Mmi_Device
            // 
            this.Mmi_Device.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Mmi_Device_FWdirectory,
            this.Mmi_Device_FWupdate,
            this.MainMenuItem_Device_Separator1,
            this.MainMenuItem_Device_TesterStart,
            this.MainMenuItem_Device_TesterStop,
            this.MainMenuItem_Device_TesterOpen});
            this.Mmi_Device.Name = "Mmi_Device";
            this.Mmi_Device.Size = new System.Drawing.Size(54, 20);
            this.Mmi_Device.Text = "Device";
            // 
            // Mmi_Device_FWdirectory
            // 
            this.Mmi_Device_FWdirectory.Image = ((System.Drawing.Image)(resources.GetObject("Mmi_Device_FWdirectory.Image")));
            this.Mmi_Device_FWdirectory.Name = "Mmi_Device_FWdirectory";
            this.Mmi_Device_FWdirectory.Size = new System.Drawing.Size(180, 22);
            this.Mmi_Device_FWdirectory.Text = "FW Directory";
            this.Mmi_Device_FWdirectory.Click += new System.EventHandler(this.Mmi_Device_FWdirectory_Click);
            // 
            // Mmi_Device_FWupdate
            // 
            this.Mmi_Device_FWupdate.Image = global::BXconfig.Properties.Resources.down;
            this.Mmi_Device_FWupdate.Name = "Mmi_Device_FWupdate";
            this.Mmi_Device_FWupdate.Size = new System.Drawing.Size(180, 22);
            this.Mmi_Device_FWupdate.Text = "FW update";
            this.Mmi_Device_FWupdate.Click += new System.EventHandler(this.Mmi_Device_FWupdate_Click);
            // 
            // MainMenuItem_Device_Separator1
            // 
            this.MainMenuItem_Device_Separator1.Name = "MainMenuItem_Device_Separator1";
            this.MainMenuItem_Device_Separator1.Size = new System.Drawing.Size(177, 6);
            // 
            // MainMenuItem_Device_TesterStart
            // 
            this.MainMenuItem_Device_TesterStart.Image = ((System.Drawing.Image)(resources.GetObject("MainMenuItem_Device_TesterStart.Image")));
            this.MainMenuItem_Device_TesterStart.Name = "MainMenuItem_Device_TesterStart";
            this.MainMenuItem_Device_TesterStart.Size = new System.Drawing.Size(180, 22);
            this.MainMenuItem_Device_TesterStart.Text = "Tester Start";
            this.MainMenuItem_Device_TesterStart.Click += new System.EventHandler(this.MainMenuItem_Device_TesterStart_Click);
            // 
            // MainMenuItem_Device_TesterStop
            // 
            this.MainMenuItem_Device_TesterStop.Image = ((System.Drawing.Image)(resources.GetObject("MainMenuItem_Device_TesterStop.Image")));
            this.MainMenuItem_Device_TesterStop.Name = "MainMenuItem_Device_TesterStop";
            this.MainMenuItem_Device_TesterStop.Size = new System.Drawing.Size(180, 22);
            this.MainMenuItem_Device_TesterStop.Text = "Tester Stop";
            this.MainMenuItem_Device_TesterStop.Click += new System.EventHandler(this.MainMenuItem_Device_TesterStop_Click);
            // 
            // MainMenuItem_Device_TesterOpen
            // 
            this.MainMenuItem_Device_TesterOpen.Name = "MainMenuItem_Device_TesterOpen";
            this.MainMenuItem_Device_TesterOpen.Size = new System.Drawing.Size(180, 22);
            this.MainMenuItem_Device_TesterOpen.Text = "Tester Open Config";
            this.MainMenuItem_Device_TesterOpen.Click += new System.EventHandler(this.MainMenuItem_Device_TesterOpen_Click);
            // 
            // Mmi_Help
            // 
            this.Mmi_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Mmi_Help_About,
            this.Mmi_Help_ReleaseNotes,
            this.Mmi_Help_CheckForUpdates});
            this.Mmi_Help.Name = "Mmi_Help";
            this.Mmi_Help.Size = new System.Drawing.Size(44, 20);
            this.Mmi_Help.Text = "Help";
            // 
            // Mmi_Help_About
            // 
            this.Mmi_Help_About.Name = "Mmi_Help_About";
            this.Mmi_Help_About.Size = new System.Drawing.Size(170, 22);
            this.Mmi_Help_About.Text = "About";
            this.Mmi_Help_About.Click += new System.EventHandler(this.Mmi_Help_About_Click);
            // 
            // Mmi_Help_ReleaseNotes
            // 
            this.Mmi_Help_ReleaseNotes.Image = ((System.Drawing.Image)(resources.GetObject("Mmi_Help_ReleaseNotes.Image")));
            this.Mmi_Help_ReleaseNotes.Name = "Mmi_Help_ReleaseNotes";
            this.Mmi_Help_ReleaseNotes.Size = new System.Drawing.Size(170, 22);
            this.Mmi_Help_ReleaseNotes.Text = "Release notes";
            this.Mmi_Help_ReleaseNotes.Click += new System.EventHandler(this.Mmi_Help_ReleaseNotes_Click);
            // 
            // Mmi_Help_CheckForUpdates
            // 
            this.Mmi_Help_CheckForUpdates.Name = "Mmi_Help_CheckForUpdates";
            this.Mmi_Help_CheckForUpdates.Size = new System.Drawing.Size(170, 22);
            this.Mmi_Help_CheckForUpdates.Text = "Check for updates";
            this.Mmi_Help_CheckForUpdates.Click += new System.EventHandler(this.Mmi_Help_CheckForUpdates_Click);
            // 
            // Mmi_NewUpdatesAvailable
            // 
            this.Mmi_NewUpdatesAvailable.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Mmi_NewUpdatesAvailable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.Mmi_NewUpdatesAvailable.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.Mmi_NewUpdatesAvailable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Mmi_NewUpdatesAvailable.Name = "Mmi_NewUpdatesAvailable";
            this.Mmi_NewUpdatesAvailable.Size = new System.Drawing.Size(145, 20);
            this.Mmi_NewUpdatesAvailable.Text = "New updates available";
            this.Mmi_NewUpdatesAvailable.Click += new System.EventHandler(this.Mmi_NewUpdatesAvailable_Click);
            // 
            // Tls_Main
            // 
            this.Tls_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Tsb_ConnOpen,
            this.Tsb_ConnClose,
            this.Tsb_ConnSetup,
            this.Tss_Conn,
            this.Tsl_Addr,
            this.Tst_Addr,
            this.Tsb_AddrWarning,
            this.Tsb_AddrError,
            this.Tss_ConnAddr,
            this.Tsb_FWupdate,
            this.Tss_FW,
            this.Tsb_Logs,
            this.Tsb_DeviceLog,
            this.Tscb_DeviceLog,
            this.Tsb_ProtLog,
            this.Tscb_ProtLog,
            this.Tsb_ConnLog,
            this.Tscb_ConnLog,
            this.Tss_Logs});
            this.Tls_Main.Location = new System.Drawing.Point(0, 24);
            this.Tls_Main.Name = "Tls_Main";
            this.Tls_Main.Size = new System.Drawing.Size(1030, 25);
            this.Tls_Main.TabIndex = 4;
            this.Tls_Main.Text = "toolStrip1";
            // 
            // Tsb_ConnOpen
            // 
            this.Tsb_ConnOpen.Image = global::BXconfig.Properties.Resources.connect1;
            this.Tsb_ConnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tsb_ConnOpen.Name = "Tsb_ConnOpen";
            this.Tsb_ConnOpen.Size = new System.Drawing.Size(81, 22);
            this.Tsb_ConnOpen.Text = "Port Open";
            this.Tsb_ConnOpen.Click += new System.EventHandler(this.Tsb_ConnOpen_Click);
            // 
            // Tsb_ConnClose
            // 
            this.Tsb_ConnClose.Image = global::BXconfig.Properties.Resources.disconnect1;
            this.Tsb_ConnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tsb_ConnClose.Name = "Tsb_ConnClose";
            this.Tsb_ConnClose.Size = new System.Drawing.Size(81, 22);
            this.Tsb_ConnClose.Text = "Port Close";
            this.Tsb_ConnClose.Click += new System.EventHandler(this.Tsb_ConnClose_Click);
            // 
            // Tsb_ConnSetup
            // 
            this.Tsb_ConnSetup.Image = global::BXconfig.Properties.Resources.cog;
            this.Tsb_ConnSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tsb_ConnSetup.Name = "Tsb_ConnSetup";
            this.Tsb_ConnSetup.Size = new System.Drawing.Size(82, 22);
            this.Tsb_ConnSetup.Text = "Port Setup";
            this.Tsb_ConnSetup.Click += new System.EventHandler(this.Tsb_ConnSetup_Click);
            // 
            // Tss_Conn
            // 
            this.Tss_Conn.Name = "Tss_Conn";
            this.Tss_Conn.Size = new System.Drawing.Size(6, 25);
            // 
            // Tsl_Addr
            // 
            this.Tsl_Addr.Name = "Tsl_Addr";
            this.Tsl_Addr.Size = new System.Drawing.Size(33, 22);
            this.Tsl_Addr.Text = "Addr";
            // 
            // Tst_Addr
            // 
            this.Tst_Addr.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Tst_Addr.Name = "Tst_Addr";
            this.Tst_Addr.Size = new System.Drawing.Size(100, 25);
            this.Tst_Addr.TextChanged += new System.EventHandler(this.Tst_Addr_TextChanged);
            // 
            // Tsb_AddrWarning
            // 
            this.Tsb_AddrWarning.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tsb_AddrWarning.Image = ((System.Drawing.Image)(resources.GetObject("Tsb_AddrWarning.Image")));
            this.Tsb_AddrWarning.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tsb_AddrWarning.Name = "Tsb_AddrWarning";
            this.Tsb_AddrWarning.Size = new System.Drawing.Size(23, 22);
            this.Tsb_AddrWarning.Text = "Addr Warning";
            // 
            // Tsb_AddrError
            // 
            this.Tsb_AddrError.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tsb_AddrError.Image = ((System.Drawing.Image)(resources.GetObject("Tsb_AddrError.Image")));
            this.Tsb_AddrError.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tsb_AddrError.Name = "Tsb_AddrError";
            this.Tsb_AddrError.Size = new System.Drawing.Size(23, 22);
            this.Tsb_AddrError.Text = "Addr Error";
            // 
            // Tss_ConnAddr
            // 
            this.Tss_ConnAddr.Name = "Tss_ConnAddr";
            this.Tss_ConnAddr.Size = new System.Drawing.Size(6, 25);
            // 
            // Tsb_FWupdate
            // 
            this.Tsb_FWupdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tsb_FWupdate.Image = global::BXconfig.Properties.Resources.down;
            this.Tsb_FWupdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tsb_FWupdate.Name = "Tsb_FWupdate";
            this.Tsb_FWupdate.Size = new System.Drawing.Size(23, 22);
            this.Tsb_FWupdate.Text = "FW update";
            this.Tsb_FWupdate.Click += new System.EventHandler(this.Tsb_FWupdate_Click);
            // 
            // Tss_FW
            // 
            this.Tss_FW.Name = "Tss_FW";
            this.Tss_FW.Size = new System.Drawing.Size(6, 25);
            // 
            // Tsb_Logs
            // 
            this.Tsb_Logs.Checked = true;
            this.Tsb_Logs.CheckOnClick = true;
            this.Tsb_Logs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Tsb_Logs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tsb_Logs.Image = ((System.Drawing.Image)(resources.GetObject("Tsb_Logs.Image")));
            this.Tsb_Logs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tsb_Logs.Name = "Tsb_Logs";
            this.Tsb_Logs.Size = new System.Drawing.Size(23, 22);
            this.Tsb_Logs.Text = "Logs";
            this.Tsb_Logs.CheckedChanged += new System.EventHandler(this.Tsb_Logs_CheckedChanged);
            // 
            // Tsb_DeviceLog
            // 
            this.Tsb_DeviceLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Tsb_DeviceLog.Image = ((System.Drawing.Image)(resources.GetObject("Tsb_DeviceLog.Image")));
            this.Tsb_DeviceLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tsb_DeviceLog.Name = "Tsb_DeviceLog";
            this.Tsb_DeviceLog.Size = new System.Drawing.Size(46, 22);
            this.Tsb_DeviceLog.Text = "Device";
            // 
            // Tscb_DeviceLog
            // 
            this.Tscb_DeviceLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Tscb_DeviceLog.MaxDropDownItems = 4;
            this.Tscb_DeviceLog.Name = "Tscb_DeviceLog";
            this.Tscb_DeviceLog.Size = new System.Drawing.Size(96, 25);
            this.Tscb_DeviceLog.ToolTipText = "Device Terminal Level";
            this.Tscb_DeviceLog.SelectedIndexChanged += new System.EventHandler(this.Tscb_DeviceLog_SelectedIndexChanged);
            // 
            // Tsb_ProtLog
            // 
            this.Tsb_ProtLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Tsb_ProtLog.Image = ((System.Drawing.Image)(resources.GetObject("Tsb_ProtLog.Image")));
            this.Tsb_ProtLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tsb_ProtLog.Name = "Tsb_ProtLog";
            this.Tsb_ProtLog.Size = new System.Drawing.Size(33, 22);
            this.Tsb_ProtLog.Text = "Prot";
            // 
            // Tscb_ProtLog
            // 
            this.Tscb_ProtLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Tscb_ProtLog.MaxDropDownItems = 4;
            this.Tscb_ProtLog.Name = "Tscb_ProtLog";
            this.Tscb_ProtLog.Size = new System.Drawing.Size(96, 25);
            this.Tscb_ProtLog.ToolTipText = "Protcol Terminal Level";
            this.Tscb_ProtLog.SelectedIndexChanged += new System.EventHandler(this.Tscb_ProtLog_SelectedIndexChanged);
            // 
            // Tsb_ConnLog
            // 
            this.Tsb_ConnLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Tsb_ConnLog.Image = ((System.Drawing.Image)(resources.GetObject("Tsb_ConnLog.Image")));
            this.Tsb_ConnLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tsb_ConnLog.Name = "Tsb_ConnLog";
            this.Tsb_ConnLog.Size = new System.Drawing.Size(40, 22);
            this.Tsb_ConnLog.Text = "Conn";
            // 
            // Tscb_ConnLog
            // 
            this.Tscb_ConnLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Tscb_ConnLog.MaxDropDownItems = 4;
            this.Tscb_ConnLog.Name = "Tscb_ConnLog";
            this.Tscb_ConnLog.Size = new System.Drawing.Size(96, 25);
            this.Tscb_ConnLog.ToolTipText = "Connection Terminal Level";
            this.Tscb_ConnLog.SelectedIndexChanged += new System.EventHandler(this.Tscb_ConnLog_SelectedIndexChanged);
            // 
            // Tss_Logs
            // 
            this.Tss_Logs.Name = "Tss_Logs";
            this.Tss_Logs.Size = new System.Drawing.Size(6, 25);
            // 
            // Sts_Main
            // 
            this.Sts_Main.ContextMenuStrip = this.Cms_StatusStrip;
            this.Sts_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Tssl_ConnClosed,
            this.Tssl_ConnOpen,
            this.Tssl_ConnType,
            this.Tssl_ConnStatus,
            this.Tssll_ConnTXB,
            this.Tssll_ConnRXB,
            this.Tssl_ProtType,
            this.Tssl_ProtTXP,
            this.Tssl_ProtRXP,
            this.Tssl_ProtPerc,
            this.Tssl_McuVersion,
            this.Tssl_PowerMode});
            this.Sts_Main.Location = new System.Drawing.Point(0, 483);
            this.Sts_Main.Name = "Sts_Main";
            this.Sts_Main.ShowItemToolTips = true;
            this.Sts_Main.Size = new System.Drawing.Size(1030, 22);
            this.Sts_Main.TabIndex = 2;
            this.Sts_Main.Text = "StsMain";
            // 
            // Cms_StatusStrip
            // 
            this.Cms_StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Cmsi_ProtocolStatisticsClear});
            this.Cms_StatusStrip.Name = "Cms_StatusStrip";
            this.Cms_StatusStrip.Size = new System.Drawing.Size(196, 26);
            // 
            // Cmsi_ProtocolStatisticsClear
            // 
            this.Cmsi_ProtocolStatisticsClear.Name = "Cmsi_ProtocolStatisticsClear";
            this.Cmsi_ProtocolStatisticsClear.Size = new System.Drawing.Size(195, 22);
            this.Cmsi_ProtocolStatisticsClear.Text = "Protocol statistics clear";
            this.Cmsi_ProtocolStatisticsClear.Click += new System.EventHandler(this.Cmsi_ProtocolStatisticsClear_Click);
            // 
            // Tssl_ConnClosed
            // 
            this.Tssl_ConnClosed.Image = ((System.Drawing.Image)(resources.GetObject("Tssl_ConnClosed.Image")));
            this.Tssl_ConnClosed.Name = "Tssl_ConnClosed";
            this.Tssl_ConnClosed.Size = new System.Drawing.Size(16, 17);
            // 
            // Tssl_ConnOpen
            // 
            this.Tssl_ConnOpen.Image = ((System.Drawing.Image)(resources.GetObject("Tssl_ConnOpen.Image")));
            this.Tssl_ConnOpen.Name = "Tssl_ConnOpen";
            this.Tssl_ConnOpen.Size = new System.Drawing.Size(16, 17);
            // 
            // Tssl_ConnType
            // 
            this.Tssl_ConnType.Name = "Tssl_ConnType";
            this.Tssl_ConnType.Size = new System.Drawing.Size(60, 17);
            this.Tssl_ConnType.Text = "ConnType";
            this.Tssl_ConnType.ToolTipText = "Connection Type";
            // 
            // Tssl_ConnStatus
            // 
            this.Tssl_ConnStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Tssl_ConnStatus.Name = "Tssl_ConnStatus";
            this.Tssl_ConnStatus.Size = new System.Drawing.Size(71, 17);
            this.Tssl_ConnStatus.Text = "Conn Status";
            // 
            // Tssll_ConnTXB
            // 
            this.Tssll_ConnTXB.BlinkInterval = ((long)(250));
            this.Tssll_ConnTXB.Image = ((System.Drawing.Image)(resources.GetObject("Tssll_ConnTXB.Image")));
            this.Tssll_ConnTXB.Name = "Tssll_ConnTXB";
            this.Tssll_ConnTXB.OffImage = ((System.Drawing.Image)(resources.GetObject("Tssll_ConnTXB.OffImage")));
            this.Tssll_ConnTXB.OnImage = ((System.Drawing.Image)(resources.GetObject("Tssll_ConnTXB.OnImage")));
            this.Tssll_ConnTXB.Prefix = "TxB=";
            this.Tssll_ConnTXB.Size = new System.Drawing.Size(43, 17);
            this.Tssll_ConnTXB.Text = "TXB";
            this.Tssll_ConnTXB.Value = ((ulong)(0ul));
            // 
            // Tssll_ConnRXB
            // 
            this.Tssll_ConnRXB.BlinkInterval = ((long)(250));
            this.Tssll_ConnRXB.Image = ((System.Drawing.Image)(resources.GetObject("Tssll_ConnRXB.Image")));
            this.Tssll_ConnRXB.Name = "Tssll_ConnRXB";
            this.Tssll_ConnRXB.OffImage = ((System.Drawing.Image)(resources.GetObject("Tssll_ConnRXB.OffImage")));
            this.Tssll_ConnRXB.OnImage = ((System.Drawing.Image)(resources.GetObject("Tssll_ConnRXB.OnImage")));
            this.Tssll_ConnRXB.Prefix = "RxB=";
            this.Tssll_ConnRXB.Size = new System.Drawing.Size(44, 17);
            this.Tssll_ConnRXB.Text = "RXB";
            this.Tssll_ConnRXB.Value = ((ulong)(0ul));
            // 
            // Tssl_ProtType
            // 
            this.Tssl_ProtType.Image = ((System.Drawing.Image)(resources.GetObject("Tssl_ProtType.Image")));
            this.Tssl_ProtType.Name = "Tssl_ProtType";
            this.Tssl_ProtType.Size = new System.Drawing.Size(68, 17);
            this.Tssl_ProtType.Text = "Protocol";
            // 
            // Tssl_ProtTXP
            // 
            this.Tssl_ProtTXP.Name = "Tssl_ProtTXP";
            this.Tssl_ProtTXP.Size = new System.Drawing.Size(27, 17);
            this.Tssl_ProtTXP.Text = "TXP";
            // 
            // Tssl_ProtRXP
            // 
            this.Tssl_ProtRXP.Name = "Tssl_ProtRXP";
            this.Tssl_ProtRXP.Size = new System.Drawing.Size(28, 17);
            this.Tssl_ProtRXP.Text = "RXP";
            // 
            // Tssl_ProtPerc
            // 
            this.Tssl_ProtPerc.Name = "Tssl_ProtPerc";
            this.Tssl_ProtPerc.Size = new System.Drawing.Size(30, 17);
            this.Tssl_ProtPerc.Text = "Perc";
            // 
            // Tssl_McuVersion
            // 
            this.Tssl_McuVersion.Image = ((System.Drawing.Image)(resources.GetObject("Tssl_McuVersion.Image")));
            this.Tssl_McuVersion.Name = "Tssl_McuVersion";
            this.Tssl_McuVersion.Size = new System.Drawing.Size(61, 17);
            this.Tssl_McuVersion.Text = "Version";
            // 
            // Tssl_PowerMode
            // 
            this.Tssl_PowerMode.Image = ((System.Drawing.Image)(resources.GetObject("Tssl_PowerMode.Image")));
            this.Tssl_PowerMode.Name = "Tssl_PowerMode";
            this.Tssl_PowerMode.Size = new System.Drawing.Size(87, 17);
            this.Tssl_PowerMode.Text = "PowerMode";
            // 
            // Spc_Main
            // 
            this.Spc_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spc_Main.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.Spc_Main.Location = new System.Drawing.Point(0, 49);
            this.Spc_Main.Name = "Spc_Main";
            // 
            // Spc_Main.Panel1
            // 
            this.Spc_Main.Panel1.Controls.Add(this.Tab_Main);
            // 
            // Spc_Main.Panel2
            // 
            this.Spc_Main.Panel2.Controls.Add(this.Tab_Logs);
            this.Spc_Main.Size = new System.Drawing.Size(1030, 434);
            this.Spc_Main.SplitterDistance = 625;
            this.Spc_Main.TabIndex = 5;
            // 
            // Tab_Main
            // 
            this.Tab_Main.Controls.Add(this.Tab_Monitor);
            this.Tab_Main.Controls.Add(this.Tab_BinChart);
            this.Tab_Main.Controls.Add(this.Tab_Setup);
            this.Tab_Main.Controls.Add(this.Tab_Counters);
            this.Tab_Main.Controls.Add(this.Tab_Leds);
            this.Tab_Main.Controls.Add(this.Tab_Beep);
            this.Tab_Main.Controls.Add(this.Tab_Nfc);
            this.Tab_Main.Controls.Add(this.Tab_Mcu);
            this.Tab_Main.Controls.Add(this.Tab_Tester);
            this.Tab_Main.Controls.Add(this.Tab_Agilent);
            this.Tab_Main.Controls.Add(this.Tab_Voltcraft);
            this.Tab_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tab_Main.Location = new System.Drawing.Point(0, 0);
            this.Tab_Main.Name = "Tab_Main";
            this.Tab_Main.SelectedIndex = 0;
            this.Tab_Main.Size = new System.Drawing.Size(625, 434);
            this.Tab_Main.TabIndex = 0;
            this.Tab_Main.Selected += new System.Windows.Forms.TabControlEventHandler(this.Tab_Main_Selected);
            // 
            // Tab_Monitor
            // 
            this.Tab_Monitor.Controls.Add(this.BxMonitorView);
            this.Tab_Monitor.Location = new System.Drawing.Point(4, 22);
            this.Tab_Monitor.Name = "Tab_Monitor";
            this.Tab_Monitor.Padding = new System.Windows.Forms.Padding(3);
            this.Tab_Monitor.Size = new System.Drawing.Size(617, 408);
            this.Tab_Monitor.TabIndex = 0;
            this.Tab_Monitor.Text = "Monitor";
            this.Tab_Monitor.UseVisualStyleBackColor = true;
            // 
            // BxMonitorView
            // 
            this.BxMonitorView.BeginComm = false;
            this.BxMonitorView.Buttons = false;
            this.BxMonitorView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BxMonitorView.Location = new System.Drawing.Point(3, 3);
            this.BxMonitorView.MinimumSize = new System.Drawing.Size(320, 256);
            this.BxMonitorView.Name = "BxMonitorView";
            this.BxMonitorView.Size = new System.Drawing.Size(611, 402);
            this.BxMonitorView.TabIndex = 0;
            this.BxMonitorView.Xb = null;
            // 
            // Tab_BinChart
            // 
            this.Tab_BinChart.Controls.Add(this.BxBinChartView);
            this.Tab_BinChart.Location = new System.Drawing.Point(4, 22);
            this.Tab_BinChart.Name = "Tab_BinChart";
            this.Tab_BinChart.Padding = new System.Windows.Forms.Padding(3);
            this.Tab_BinChart.Size = new System.Drawing.Size(617, 408);
            this.Tab_BinChart.TabIndex = 10;
            this.Tab_BinChart.Text = "Chart";
            this.Tab_BinChart.UseVisualStyleBackColor = true;
            // 
            // BxBinChartView
            // 
            this.BxBinChartView.BeginComm = false;
            this.BxBinChartView.Buttons = false;
            this.BxBinChartView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BxBinChartView.Location = new System.Drawing.Point(3, 3);
            this.BxBinChartView.Name = "BxBinChartView";
            this.BxBinChartView.Size = new System.Drawing.Size(611, 402);
            this.BxBinChartView.TabIndex = 0;
            this.BxBinChartView.Xb = null;
            // 
            // Tab_Setup
            // 
            this.Tab_Setup.Controls.Add(this.BxSetupView);
            this.Tab_Setup.Location = new System.Drawing.Point(4, 22);
            this.Tab_Setup.Name = "Tab_Setup";
            this.Tab_Setup.Padding = new System.Windows.Forms.Padding(3);
            this.Tab_Setup.Size = new System.Drawing.Size(617, 408);
            this.Tab_Setup.TabIndex = 1;
            this.Tab_Setup.Text = "Setup";
            this.Tab_Setup.UseVisualStyleBackColor = true;
            // 
            // BxSetupView
            // 
            this.BxSetupView.BeginComm = false;
            this.BxSetupView.Buttons = false;
            this.BxSetupView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BxSetupView.Location = new System.Drawing.Point(3, 3);
            this.BxSetupView.Name = "BxSetupView";
            this.BxSetupView.Size = new System.Drawing.Size(611, 402);
            this.BxSetupView.TabIndex = 0;
            this.BxSetupView.Xb = null;
            // 
            // Tab_Counters
            // 
            this.Tab_Counters.Controls.Add(this.BxCounterView);
            this.Tab_Counters.Location = new System.Drawing.Point(4, 22);
            this.Tab_Counters.Name = "Tab_Counters";
            this.Tab_Counters.Padding = new System.Windows.Forms.Padding(3);
            this.Tab_Counters.Size = new System.Drawing.Size(617, 408);
            this.Tab_Counters.TabIndex = 2;
            this.Tab_Counters.Text = "Counters";
            this.Tab_Counters.UseVisualStyleBackColor = true;
            // 
            // BxCounterView
            // 
            this.BxCounterView.BeginComm = false;
            this.BxCounterView.Buttons = false;
            this.BxCounterView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BxCounterView.Location = new System.Drawing.Point(3, 3);
            this.BxCounterView.Name = "BxCounterView";
            this.BxCounterView.Size = new System.Drawing.Size(611, 402);
            this.BxCounterView.TabIndex = 0;
            this.BxCounterView.Xb = null;
            // 
            // Tab_Leds
            // 
            this.Tab_Leds.Controls.Add(this.BxLedsView);
            this.Tab_Leds.Location = new System.Drawing.Point(4, 22);
            this.Tab_Leds.Name = "Tab_Leds";
            this.Tab_Leds.Padding = new System.Windows.Forms.Padding(3);
            this.Tab_Leds.Size = new System.Drawing.Size(617, 408);
            this.Tab_Leds.TabIndex = 3;
            this.Tab_Leds.Text = "Leds";
            this.Tab_Leds.UseVisualStyleBackColor = true;
            // 
            // BxLedsView
            // 
            this.BxLedsView.BeginComm = false;
            this.BxLedsView.Buttons = false;
            this.BxLedsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BxLedsView.Location = new System.Drawing.Point(3, 3);
            this.BxLedsView.Name = "BxLedsView";
            this.BxLedsView.Size = new System.Drawing.Size(611, 402);
            this.BxLedsView.TabIndex = 0;
            this.BxLedsView.Xb = null;
            // 
            // Tab_Beep
            // 
            this.Tab_Beep.Controls.Add(this.BxBeepView);
            this.Tab_Beep.Location = new System.Drawing.Point(4, 22);
            this.Tab_Beep.Name = "Tab_Beep";
            this.Tab_Beep.Size = new System.Drawing.Size(617, 408);
            this.Tab_Beep.TabIndex = 7;
            this.Tab_Beep.Text = "Beep";
            this.Tab_Beep.UseVisualStyleBackColor = true;
            // 
            // BxBeepView
            // 
            this.BxBeepView.BeginComm = false;
            this.BxBeepView.Buttons = false;
            this.BxBeepView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BxBeepView.Location = new System.Drawing.Point(0, 0);
            this.BxBeepView.Name = "BxBeepView";
            this.BxBeepView.Size = new System.Drawing.Size(617, 408);
            this.BxBeepView.TabIndex = 0;
            this.BxBeepView.Xb = null;
            // 
            // Tab_Nfc
            // 
            this.Tab_Nfc.Controls.Add(this.BxNfcView);
            this.Tab_Nfc.Location = new System.Drawing.Point(4, 22);
            this.Tab_Nfc.Name = "Tab_Nfc";
            this.Tab_Nfc.Size = new System.Drawing.Size(617, 408);
            this.Tab_Nfc.TabIndex = 8;
            this.Tab_Nfc.Text = "NFC";
            this.Tab_Nfc.UseVisualStyleBackColor = true;
            // 
            // BxNfcView
            // 
            this.BxNfcView.BeginComm = false;
            this.BxNfcView.Buttons = false;
            this.BxNfcView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BxNfcView.Location = new System.Drawing.Point(0, 0);
            this.BxNfcView.Name = "BxNfcView";
            this.BxNfcView.Size = new System.Drawing.Size(617, 408);
            this.BxNfcView.TabIndex = 0;
            this.BxNfcView.Xb = null;
            // 
            // Tab_Mcu
            // 
            this.Tab_Mcu.Controls.Add(this.McuView);
            this.Tab_Mcu.Location = new System.Drawing.Point(4, 22);
            this.Tab_Mcu.Name = "Tab_Mcu";
            this.Tab_Mcu.Size = new System.Drawing.Size(617, 408);
            this.Tab_Mcu.TabIndex = 5;
            this.Tab_Mcu.Text = "MCU";
            this.Tab_Mcu.UseVisualStyleBackColor = true;
            // 
            // McuView
            // 
            this.McuView.BeginComm = false;
            this.McuView.Buttons = false;
            this.McuView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.McuView.Location = new System.Drawing.Point(0, 0);
            this.McuView.Name = "McuView";
            this.McuView.Size = new System.Drawing.Size(617, 408);
            this.McuView.TabIndex = 0;
            this.McuView.Xb = null;
            // 
            // Tab_Tester
            // 
            this.Tab_Tester.Controls.Add(this.BxTesterView);
            this.Tab_Tester.Location = new System.Drawing.Point(4, 22);
            this.Tab_Tester.Name = "Tab_Tester";
            this.Tab_Tester.Padding = new System.Windows.Forms.Padding(3);
            this.Tab_Tester.Size = new System.Drawing.Size(617, 408);
            this.Tab_Tester.TabIndex = 4;
            this.Tab_Tester.Text = "Tester";
            this.Tab_Tester.UseVisualStyleBackColor = true;
            // 
            // BxTesterView
            // 
            this.BxTesterView.BeginComm = false;
            this.BxTesterView.Buttons = false;
            this.BxTesterView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BxTesterView.Location = new System.Drawing.Point(3, 3);
            this.BxTesterView.Name = "BxTesterView";
            this.BxTesterView.Size = new System.Drawing.Size(611, 402);
            this.BxTesterView.TabIndex = 0;
            this.BxTesterView.Xb = null;
            // 
            // Tab_Agilent
            // 
            this.Tab_Agilent.Controls.Add(this.AgilentView);
            this.Tab_Agilent.Location = new System.Drawing.Point(4, 22);
            this.Tab_Agilent.Name = "Tab_Agilent";
            this.Tab_Agilent.Padding = new System.Windows.Forms.Padding(3);
            this.Tab_Agilent.Size = new System.Drawing.Size(617, 408);
            this.Tab_Agilent.TabIndex = 6;
            this.Tab_Agilent.Text = "Agilent";
            this.Tab_Agilent.UseVisualStyleBackColor = true;
            // 
            // AgilentView
            // 
            this.AgilentView.Agilent = null;
            this.AgilentView.BeginComm = false;
            this.AgilentView.Buttons = false;
            this.AgilentView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AgilentView.Location = new System.Drawing.Point(3, 3);
            this.AgilentView.Name = "AgilentView";
            this.AgilentView.Size = new System.Drawing.Size(611, 402);
            this.AgilentView.TabIndex = 0;
            // 
            // Tab_Voltcraft
            // 
            this.Tab_Voltcraft.Controls.Add(this.VoltcraftView);
            this.Tab_Voltcraft.Location = new System.Drawing.Point(4, 22);
            this.Tab_Voltcraft.Name = "Tab_Voltcraft";
            this.Tab_Voltcraft.Padding = new System.Windows.Forms.Padding(3);
            this.Tab_Voltcraft.Size = new System.Drawing.Size(617, 408);
            this.Tab_Voltcraft.TabIndex = 9;
            this.Tab_Voltcraft.Text = "Voltcraft";
            this.Tab_Voltcraft.UseVisualStyleBackColor = true;
            // 
            // VoltcraftView
            // 
            this.VoltcraftView.BeginComm = false;
            this.VoltcraftView.Buttons = false;
            this.VoltcraftView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VoltcraftView.Location = new System.Drawing.Point(3, 3);
            this.VoltcraftView.Name = "VoltcraftView";
            this.VoltcraftView.Size = new System.Drawing.Size(611, 402);
            this.VoltcraftView.TabIndex = 0;
            this.VoltcraftView.Voltcraft = null;
            // 
            // Tab_Logs
            // 
            this.Tab_Logs.Controls.Add(this.Tab_LogXb);
            this.Tab_Logs.Controls.Add(this.Tab_LogAgilent);
            this.Tab_Logs.Controls.Add(this.Tab_LogVoltcraft);
            this.Tab_Logs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tab_Logs.Location = new System.Drawing.Point(0, 0);
            this.Tab_Logs.Name = "Tab_Logs";
            this.Tab_Logs.SelectedIndex = 0;
            this.Tab_Logs.Size = new System.Drawing.Size(401, 434);
            this.Tab_Logs.TabIndex = 1;
            // 
            // Tab_LogXb
            // 
            this.Tab_LogXb.Controls.Add(this.LogXbView);
            this.Tab_LogXb.Location = new System.Drawing.Point(4, 22);
            this.Tab_LogXb.Name = "Tab_LogXb";
            this.Tab_LogXb.Padding = new System.Windows.Forms.Padding(3);
            this.Tab_LogXb.Size = new System.Drawing.Size(393, 408);
            this.Tab_LogXb.TabIndex = 0;
            this.Tab_LogXb.Text = "Xb";
            this.Tab_LogXb.UseVisualStyleBackColor = true;
            // 
            // LogXbView
            // 
            this.LogXbView.Caption = "Logs";
            this.LogXbView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LogXbView.Location = new System.Drawing.Point(3, 3);
            this.LogXbView.Name = "LogXbView";
            this.LogXbView.SendItems = true;
            this.LogXbView.Size = new System.Drawing.Size(387, 402);
            this.LogXbView.TabIndex = 0;
            // 
            // Tab_LogAgilent
            // 
            this.Tab_LogAgilent.Controls.Add(this.LogAgilentView);
            this.Tab_LogAgilent.Location = new System.Drawing.Point(4, 22);
            this.Tab_LogAgilent.Name = "Tab_LogAgilent";
            this.Tab_LogAgilent.Padding = new System.Windows.Forms.Padding(3);
            this.Tab_LogAgilent.Size = new System.Drawing.Size(393, 408);
            this.Tab_LogAgilent.TabIndex = 1;
            this.Tab_LogAgilent.Text = "Agilent";
            this.Tab_LogAgilent.UseVisualStyleBackColor = true;
            // 
            // LogAgilentView
            // 
            this.LogAgilentView.Caption = "Logs";
            this.LogAgilentView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LogAgilentView.Location = new System.Drawing.Point(3, 3);
            this.LogAgilentView.Name = "LogAgilentView";
            this.LogAgilentView.Prefix = "Agt";
            this.LogAgilentView.SendItems = true;
            this.LogAgilentView.Size = new System.Drawing.Size(387, 402);
            this.LogAgilentView.TabIndex = 1;
            // 
            // Tab_LogVoltcraft
            // 
            this.Tab_LogVoltcraft.Controls.Add(this.LogVoltcraftView);
            this.Tab_LogVoltcraft.Location = new System.Drawing.Point(4, 22);
            this.Tab_LogVoltcraft.Name = "Tab_LogVoltcraft";
            this.Tab_LogVoltcraft.Padding = new System.Windows.Forms.Padding(3);
            this.Tab_LogVoltcraft.Size = new System.Drawing.Size(393, 408);
            this.Tab_LogVoltcraft.TabIndex = 2;
            this.Tab_LogVoltcraft.Text = "Voltcraft";
            this.Tab_LogVoltcraft.UseVisualStyleBackColor = true;
            // 
            // LogVoltcraftView
            // 
            this.LogVoltcraftView.Caption = "Logs";
            this.LogVoltcraftView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LogVoltcraftView.Location = new System.Drawing.Point(3, 3);
            this.LogVoltcraftView.Name = "LogVoltcraftView";
            this.LogVoltcraftView.Prefix = "Vlt";
            this.LogVoltcraftView.SendItems = true;
            this.LogVoltcraftView.Size = new System.Drawing.Size(387, 402);
            this.LogVoltcraftView.TabIndex = 2;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1030, 505);
            this.Controls.Add(this.Spc_Main);
            this.Controls.Add(this.Sts_Main);
            this.Controls.Add(this.Tls_Main);
            this.Controls.Add(this.Mns_Main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.Mns_Main;
            this.Name = "MainForm";
            this.Text = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Mns_Main.ResumeLayout(false);
            this.Mns_Main.PerformLayout();
            this.Tls_Main.ResumeLayout(false);
            this.Tls_Main.PerformLayout();
            this.Sts_Main.ResumeLayout(false);
            this.Sts_Main.PerformLayout();
            this.Cms_StatusStrip.ResumeLayout(false);
            this.Spc_Main.Panel1.ResumeLayout(false);
            this.Spc_Main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spc_Main)).EndInit();
            this.Spc_Main.ResumeLayout(false);
            this.Tab_Main.ResumeLayout(false);
            this.Tab_Monitor.ResumeLayout(false);
            this.Tab_BinChart.ResumeLayout(false);
            this.Tab_Setup.ResumeLayout(false);
            this.Tab_Counters.ResumeLayout(false);
            this.Tab_Leds.ResumeLayout(false);
            this.Tab_Beep.ResumeLayout(false);
            this.Tab_Nfc.ResumeLayout(false);
            this.Tab_Mcu.ResumeLayout(false);
            this.Tab_Tester.ResumeLayout(false);
            this.Tab_Agilent.ResumeLayout(false);
            this.Tab_Voltcraft.ResumeLayout(false);
            this.Tab_Logs.ResumeLayout(false);
            this.Tab_LogXb.ResumeLayout(false);
            this.Tab_LogAgilent.ResumeLayout(false);
            this.Tab_LogVoltcraft.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.MenuStrip Mns_Main;
    private System.Windows.Forms.ToolStripMenuItem Mmi_File;
    private System.Windows.Forms.ToolStripMenuItem Mmi_File_Exit;
    private System.Windows.Forms.ToolStripMenuItem Mmi_Device;
    private System.Windows.Forms.ToolStripMenuItem Mmi_Device_FWupdate;
    private System.Windows.Forms.ToolStripSeparator MainMenuItem_Device_Separator1;
    private System.Windows.Forms.ToolStripMenuItem MainMenuItem_Device_TesterStart;
    private System.Windows.Forms.ToolStripMenuItem MainMenuItem_Device_TesterStop;
    private System.Windows.Forms.ToolStripMenuItem MainMenuItem_Device_TesterOpen;
    private System.Windows.Forms.ToolStripMenuItem Mmi_Help;
    private System.Windows.Forms.ToolStripMenuItem Mmi_Help_About;
    private System.Windows.Forms.ToolStripMenuItem Mmi_Help_CheckForUpdates;
    private System.Windows.Forms.ToolStrip Tls_Main;
    private System.Windows.Forms.ToolStripButton Tsb_ConnOpen;
    private System.Windows.Forms.ToolStripButton Tsb_ConnClose;
    private System.Windows.Forms.ToolStripButton Tsb_ConnSetup;
    private System.Windows.Forms.ToolStripSeparator Tss_Conn;
    private System.Windows.Forms.ToolStripLabel Tsl_Addr;
    private System.Windows.Forms.ToolStripTextBox Tst_Addr;
    private System.Windows.Forms.ToolStripButton Tsb_AddrWarning;
    private System.Windows.Forms.ToolStripButton Tsb_AddrError;
    private System.Windows.Forms.ToolStripSeparator Tss_ConnAddr;
    private System.Windows.Forms.ToolStripButton Tsb_FWupdate;
    private System.Windows.Forms.ToolStripSeparator Tss_FW;
    private System.Windows.Forms.ToolStripButton Tsb_Logs;
    private System.Windows.Forms.ToolStripButton Tsb_DeviceLog;
    private System.Windows.Forms.ToolStripComboBox Tscb_DeviceLog;
    private System.Windows.Forms.ToolStripButton Tsb_ProtLog;
    private System.Windows.Forms.ToolStripComboBox Tscb_ProtLog;
    private System.Windows.Forms.ToolStripButton Tsb_ConnLog;
    private System.Windows.Forms.ToolStripComboBox Tscb_ConnLog;
    private System.Windows.Forms.ToolStripSeparator Tss_Logs;
    private System.Windows.Forms.SplitContainer Spc_Main;
    private System.Windows.Forms.TabControl Tab_Main;
    private System.Windows.Forms.TabPage Tab_Monitor;
    private System.Windows.Forms.TabPage Tab_Setup;
    private System.Windows.Forms.TabPage Tab_Counters;
    private System.Windows.Forms.TabPage Tab_Leds;
    private System.Windows.Forms.TabPage Tab_Mcu;
    private System.Windows.Forms.TabPage Tab_Tester;
    private System.Windows.Forms.TabPage Tab_Agilent;
    private CommunicLib.Devices.SCT2770.Controls.SCT2770_MonitorControl BxMonitorView;
    private CommunicLib.Devices.SCT2770.Controls.SCT2770_SetupControl BxSetupView;
    private CommunicLib.Devices.SCT2770.Controls.SCT2770_CounterAllControl BxCounterView;
    private CommunicLib.Devices.SCT2770.Controls.SCT2770_LedAllControl BxLedsView;
    private CommunicLib.Devices.SCT2770.Controls.SCT2770_McuControl McuView;
    private CommunicLib.Devices.SCT2770.Controls.SCT2770_TesterControl BxTesterView;
    private CommunicLib.Devices.Agilent.Agilent_UsingControl AgilentView;
    private System.Windows.Forms.TabControl Tab_Logs;
    private System.Windows.Forms.TabPage Tab_LogXb;
    private System.Windows.Forms.TabPage Tab_LogAgilent;
    private MiscLib.Terminal.TerminalControl LogXbView;
    private MiscLib.Terminal.TerminalControl LogAgilentView;
    private System.Windows.Forms.StatusStrip Sts_Main;
    private System.Windows.Forms.ToolStripStatusLabel Tssl_ConnClosed;
    private System.Windows.Forms.ToolStripStatusLabel Tssl_ConnOpen;
    private System.Windows.Forms.ToolStripStatusLabel Tssl_ConnType;
    private System.Windows.Forms.ToolStripStatusLabel Tssl_ConnStatus;
    private MiscLib.Components.StatusStripItems.StatusStripLedLabel Tssll_ConnTXB;
    private MiscLib.Components.StatusStripItems.StatusStripLedLabel Tssll_ConnRXB;
    private System.Windows.Forms.ToolStripStatusLabel Tssl_ProtType;
    private System.Windows.Forms.ToolStripStatusLabel Tssl_ProtTXP;
    private System.Windows.Forms.ToolStripStatusLabel Tssl_ProtRXP;
    private System.Windows.Forms.ToolStripStatusLabel Tssl_ProtPerc;
    private System.Windows.Forms.ToolStripStatusLabel Tssl_McuVersion;
    private System.Windows.Forms.ContextMenuStrip Cms_StatusStrip;
    private System.Windows.Forms.ToolStripMenuItem Cmsi_ProtocolStatisticsClear;
    private System.Windows.Forms.TabPage Tab_Beep;
    private CommunicLib.Devices.SCT2770.Controls.SCT2770_BeepControl BxBeepView;
    private System.Windows.Forms.TabPage Tab_Nfc;
    private CommunicLib.Devices.SCT2770.Controls.SCT2770_NfcControl BxNfcView;
    private System.Windows.Forms.ToolStripStatusLabel Tssl_PowerMode;
    private System.Windows.Forms.TabPage Tab_Voltcraft;
    private CommunicLib.Devices.Voltcraft.Controls.Voltcraft_UsingControl VoltcraftView;
    private System.Windows.Forms.TabPage Tab_LogVoltcraft;
    private MiscLib.Terminal.TerminalControl LogVoltcraftView;
    private System.Windows.Forms.ToolStripMenuItem Mmi_NewUpdatesAvailable;
    private System.Windows.Forms.ToolStripMenuItem Mmi_Help_ReleaseNotes;
    private System.Windows.Forms.TabPage Tab_BinChart;
    private CommunicLib.Devices.SCT2770.Controls.SCT2770_BinAllChartControl BxBinChartView;
    private System.Windows.Forms.ToolStripMenuItem Mmi_Device_FWdirectory;
  }
}
