/*
 * Main window that ties three serial devices together and shows their state. The constructor
 * creates two instrument devices with fixed port parameters, each with its own file log. It then
 * creates the SCT2770 device `Xb`, which holds references to both instruments, subscribes to its
 * log, connection, statistics and data events, and hands it to every tab control. Device events
 * can arrive on other threads and are forwarded to the UI thread with BeginInvoke before any
 * control is touched. Settings are restored in Shown and written back in FormClosing, and
 * FormClosed disposes the logs. A background updater runs from Shown onward and is paused while
 * the update window is open.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

// My libraries
using CommunicLib.Connections.SerialPortConnection;
using CommunicLib.Protocols.Xmodem.XmodemMaster;

using MiscLib.FileLogs;
using MiscLib.HTML;

using UpdateLib;
using UpdateLib.Forms;
using CommunicLib.Devices.Agilent;
using CommunicLib.Devices.Voltcraft;
using CommunicLib.Devices.Voltcraft.Data;
using CommunicLib.Devices.SCT2770;
using CommunicLib.Devices.SCT2770.Tester;
using CommunicLib.Devices.SCT2770.Data;
using CommunicLib.Devices.Mcu.McuVersion;
using CommunicLib.Connections;
using CommunicLib.Protocols;

namespace BXconfig
{

  public partial class MainForm : Form
  {

    /// <summary>
    /// Main log for `Xb`. It is shown in LogXbView, and `Handler_ColorLog` writes to it for the
    /// device, both protocol masters, the connection and the updater.
    /// </summary>
    private readonly FileLog FLog;

    private readonly Agilent_Device Agilent;

    private readonly Voltcraft_Device Voltcraft;

    /// <summary>
    /// Central device object shared by every SCT2770 tab control. It is created after both
    /// instruments, because it keeps references to them.
    /// </summary>
    private readonly SCT2770_Device Xb;

    public MainForm()
    {
      InitializeComponent();

      // Each log is opened before its device exists and before the handlers are subscribed, so the
      // first events the device raises already have an open log to write to.
      AgilentLog = new FileLog(Application.StartupPath, "Agt");
      LogAgilentView.FLog = AgilentLog;
      AgilentLog.Open(false);
      Agilent = new Agilent_Device()
      {
        ConnSetup = new SerialPortSetup()
        {
          PortName = Properties.Settings.Default.AgilentPortName,
          PortBaudRate = 9600,
          PortDataBits = 8,
          PortParity = Parity.None,
          PortStopBits = StopBits.One
        }
      };
      // The instrument's connection, protocol master and device each have their own log level, and
      // all three report through the same handler into AgilentLog.
      Agilent.Data.Factor = 1d;
      Agilent.LConn.LogLevel = FileLog_Levels.Info;
      Agilent.LConn.Event_ColorLog += Handler_Agilent_ColorLog;
      Agilent.ProtMaster.LogLevel = FileLog_Levels.Info;
      Agilent.ProtMaster.Event_ColorLog += Handler_Agilent_ColorLog;
      Agilent.LogLevel = FileLog_Levels.Debug;
      Agilent.Event_ColorLog += Handler_Agilent_ColorLog;

      VoltcraftLog = new FileLog(Application.StartupPath, "Vlt");
      LogVoltcraftView.FLog = VoltcraftLog;
      VoltcraftLog.Open(false);
      Voltcraft = new Voltcraft_Device()
      {
        ConnSetup = new SerialPortSetup()
        {
          PortName = Properties.Settings.Default.VoltcraftPortName,
          PortBaudRate = 115200,
          PortDataBits = 8,
          PortParity = Parity.None,
          PortStopBits = StopBits.One
        }
      };
      Voltcraft.LConn.LogLevel = FileLog_Levels.Info;
      Voltcraft.LConn.Event_ColorLog += Handler_Voltcraft_ColorLog;
      Voltcraft.ProtMaster.LogLevel = FileLog_Levels.Info;
      Voltcraft.ProtMaster.Event_ColorLog += Handler_Voltcraft_ColorLog;
      Voltcraft.LogLevel = FileLog_Levels.Debug;
      Voltcraft.Event_ColorLog += Handler_Voltcraft_ColorLog;

      FLog = new FileLog(Application.StartupPath);
      LogXbView.FLog = FLog;
      FLog.Open(true);
      // `Xb` receives the already configured instrument objects instead of building its own, so it
      // and the Agilent and Voltcraft tabs work with the same instances.
      Xb = new SCT2770_Device()
      {
        Agilent = Agilent,
        Voltcraft = Voltcraft
      };
      Xb.LConn.Event_ColorLog += Handler_ColorLog;
      Xb.LConn.Event_ConnState += Handler_LConn_ConnState;
      Xb.LConn.Event_TxRxCount += Handler_LConn_TxRxCount;
      Xb.ProtMaster.Event_ColorLog += Handler_ColorLog;
      Xb.ProtMaster.Event_ProtStat += Handler_Prot_Stat;
      Xb.XMmaster.Event_ColorLog += Handler_ColorLog;
      Xb.XMmaster.Event_ProtStat += Handler_Prot_Stat;
      Xb.Event_ColorLog += Handler_ColorLog;
      Xb.Event_McuVersion += Handler_Data_McuVersion;
      Xb.Event_PowerMode += Handler_Data_PowerMode;
      Xb.Event_Tester_Config += Handler_Tester_Config;

      BxMonitorView.Xb = Xb;
      BxBinChartView.Xb = Xb;
      BxSetupView.Xb = Xb;
      BxCounterView.Xb = Xb;
      BxLedsView.Xb = Xb;
      BxBeepView.Xb = Xb;
      BxNfcView.Xb = Xb;
      BxTesterView.Xb = Xb;
      McuView.Xb = Xb;
      AgilentView.Agilent = Agilent;
      AgilentView.ControlsUpdate();
      VoltcraftView.Voltcraft = Voltcraft;
      VoltcraftView.ControlsUpdate();

      // The UI starts in the disconnected state: buttons off, and the status strip set to Closed
      // by calling the state handler directly on the UI thread.
      Buttons = false;
      Handler_LConn_ConnState(default(LineConnection_Types), "", ConnectionState.Closed);
    }

    /// <summary>
    /// Write-only switch between the open and closed connection states. True means a port is open:
    /// Close and FW update are enabled, Open and Setup are disabled, and every SCT2770 tab gets the
    /// same value.
    /// </summary>
    public bool Buttons
    {
      set
      {
        Tsb_ConnOpen.Enabled = !value;
        Tsb_ConnClose.Enabled = value;
        Tsb_ConnSetup.Enabled = !value;
        Tsb_FWupdate.Enabled = value;
        BxMonitorView.Buttons = value;
        BxBinChartView.Buttons = value;
        BxSetupView.Buttons = value;
        BxCounterView.Buttons = value;
        BxLedsView.Buttons = value;
        BxBeepView.Buttons = value;
        BxNfcView.Buttons = value;
        BxTesterView.Buttons = value;
        McuView.Buttons = value;
      }
    }

    private void FormTextUpdate()
    {
      // The null-conditional leaves the config name blank until a tester config has loaded. It
      // runs again from `Handler_Tester_Config` each time a config is opened.
      Text = "BXconfig V" + Application.ProductVersion + " " + Xb.TestConfig?.Name;
    }

    private Updater AppUpdater;

    /// <summary>
    /// Starts or resumes the background update check. The notice item is hidden first, so a stale
    /// count is not shown while a new check runs.
    /// </summary>
    private void AppUpdaterOpen()
    {
      Mmi_NewUpdatesAvailable.Visible = false;
      // The updater is created once and reused. `AppUpdaterClose` resets the field to null, so the
      // next call builds a fresh instance.
      if (AppUpdater == null)
      {
        AppUpdater = new Updater(Properties.Settings.Default.UpdateUrl, Application.StartupPath)
        {
          AutomaticDownload = true,
          StartInterval = new TimeSpan(0, 0, 15),
          WaitInterval = new TimeSpan(0, 2, 0)
        };
        AppUpdater.AfterFilesCheck += UpdaterAfterFilesCheck;
        AppUpdater.Event_ColorLog += Handler_ColorLog;
      }
      AppUpdater.StartUpdate();
    }

    private void AppUpdaterClose()
    {
      // The null check covers a close with no updater running, for example when the update window
      // is opened before Shown has started one.
      AppUpdater?.Close();
      AppUpdater = null;
    }

    private void UpdatesShowNew(int NewFiles)
    {
      // For example, 3 new files gives the text "New 3 updates available" on the right-aligned
      // menu item.
      Mmi_NewUpdatesAvailable.Text = string.Format("New {0} updates available", NewFiles);
      Mmi_NewUpdatesAvailable.Visible = true;
    }

    private void UpdatesShowForm()
    {
      // `UpdateForm.Instance` keeps only one update window. A second request brings the existing
      // window to the front instead of opening another.
      if (UpdateForm.Instance == null)
      {
        AppUpdaterClose(); // Zastavi AuUpdater, aby sa nezatialo kontroloval UPD subor

        UpdateForm.Instance = new UpdateForm(Properties.Settings.Default.UpdateUrl)
        {
          OwnerForm = this
        };
        // `UpdatesFormClosed` restarts the background check only when the window closes without
        // starting the install.
        UpdateForm.Instance.FormClosed += UpdatesFormClosed;
        UpdateForm.Instance.Show(this);
      }
      else
      {
        UpdateForm.Instance.Activate();
      }
    }

    /// <summary>
    /// Raised by the updater, so it may run off the UI thread. Invoke blocks until the menu item is
    /// updated, and it is skipped while the form has no window handle, because Invoke needs one.
    /// </summary>
    private void UpdaterAfterFilesCheck(object sender, UpdateFilesEventArgs e)
    {
      if (IsHandleCreated) // Je MainForm vytvorene
      {
        if (e.Files.Length > 0) // Mame nove nevytvorene subory
        {
          Invoke(new Action(() => UpdatesShowNew(e.Files.Length)));
        }
      }
    }


    private void UpdatesFormClosed(object sender, FormClosedEventArgs e)
    {
      UpdateForm frm = sender as UpdateForm;
      if (frm != null)
      {
        if (!frm.UpdaterStarted) // zruseny - nebolo spustene instalovanie
        {
          AppUpdaterOpen(); // Opatovne spustit kontrolu UPD suboru
        }
      }
    }

    private readonly FileLog AgilentLog;

    /// <summary>
    /// Called from the instrument's own threads. When needed it re-posts itself to the UI thread
    /// and returns, so `RowInsert` always runs on the thread that owns LogAgilentView.
    /// </summary>
    private void Handler_Agilent_ColorLog(Color CC, string TT)
    {
      if (InvokeRequired)
      {
        BeginInvoke(new Delegate_FLog_ColorLog(Handler_Agilent_ColorLog), CC, TT);
        return;
      }
      AgilentLog.RowInsert("Agt", CC, TT);
    }

    private readonly FileLog VoltcraftLog;

    private void Handler_Voltcraft_ColorLog(Color CC, string TT)
    {
      if (InvokeRequired)
      {
        BeginInvoke(new Delegate_FLog_ColorLog(Handler_Voltcraft_ColorLog), CC, TT);
        return;
      }
      VoltcraftLog.RowInsert("Vlt", CC, TT);
    }

    /// <summary>
    /// Unlike the two instrument handlers, this always posts through BeginInvoke, even when already
    /// on the UI thread. Any exception from posting, such as no window handle yet or the form being
    /// torn down, is swallowed and the message is dropped.
    /// </summary>
    private void Handler_ColorLog(Color CC, string TT)
    {
      try
      {
        BeginInvoke(new Delegate_FLog_ColorLog(FLog.RowInsert), CC, TT);
      }
      catch 
      { 
      }
    }

    private void Handler_LConn_ConnState(LineConnection_Types ConnType, string ConnStr, ConnectionState ConnState)
    {
      if (InvokeRequired)
      {
        BeginInvoke(new Delegate_LConn_ConnState(Handler_LConn_ConnState), ConnType, ConnStr, ConnState);
        return;
      }
      // Connecting changes nothing. Open and Closed switch the icons, the status text and
      // `Buttons`, and any other state value throws.
      switch (ConnState)
      {
        case ConnectionState.Connecting:
          break;
        case ConnectionState.Open:
          Mmi_Device_FWupdate.Enabled = true;
          Tssl_ConnStatus.Text = "Opened";
          // Shows the connection type followed by the port setup that `Xb` currently holds, which
          // is the setup passed to `ConnectionSetup` in `Tsb_ConnOpen_Click`.
          Tssl_ConnType.Text = string.Format("{0} {1}", ConnType, Xb.ConnSetup);
          Tssl_ConnOpen.Visible = true;
          Tssl_ConnClosed.Visible = false;
          Buttons = true;
          break;
        case ConnectionState.Closed:
          Buttons = false;
          Mmi_Device_FWupdate.Enabled = false;
          Tssl_ConnStatus.Text = "Closed";
          Tssl_ConnOpen.Visible = false;
          Tssl_ConnClosed.Visible = true;
          break;
        default:
          throw new NotImplementedException(ConnState.ToString());
      }
    }

    private void Handler_LConn_TxRxCount(ulong TxBytes, ulong RxBytes)
    {
      if (InvokeRequired)
      {
        BeginInvoke(new Delegate_LConn_TxRxCount(Handler_LConn_TxRxCount), TxBytes, RxBytes);
        return;
      }
      // The LED labels take running byte totals. The tooltips repeat the same totals, for example
      // "TXB=1024".
      Tssll_ConnTXB.Value = TxBytes;
      Tssll_ConnTXB.ToolTipText = string.Format("TXB={0}", TxBytes);
      Tssll_ConnRXB.Value = RxBytes;
      Tssll_ConnRXB.ToolTipText = string.Format("RXB={0}", RxBytes);
    }

    /// <summary>
    /// Both `Xb.ProtMaster` and `Xb.XMmaster` report here, so the labels show whichever protocol
    /// reported last, with its type name.
    /// </summary>
    private void Handler_Prot_Stat(Protocol_Types ProtType, Protocol_Statistic ProtStat)
    {
      if (InvokeRequired)
      {
        BeginInvoke(new Delegate_Protocol_Statistic(Handler_Prot_Stat), ProtType, ProtStat);
        return;
      }
      Tssl_ProtType.Text = ProtType.ToString();
      Tssl_ProtTXP.Text = string.Format("TXP={0}", ProtStat.Snd);
      Tssl_ProtRXP.Text = string.Format("RXP={0}", ProtStat.Rcv);
      // The percentage is shown with one decimal, for example 97.26 becomes "Perc=97.3".
      Tssl_ProtPerc.Text = string.Format("Perc={0:0.0}", ProtStat.Perc);
    }

    private void Handler_Data_McuVersion(DeviceData_McuVersion McuVersion)
    {
      if (InvokeRequired)
      {
        BeginInvoke(new Delegate_DeviceData_McuVersion(Handler_Data_McuVersion), McuVersion);
        return;
      }
      Tssl_McuVersion.Text = string.Format("Version {0}", McuVersion);
      // A version that `NeedReplace` reports as outdated turns the label red. Otherwise the label
      // goes back to the normal control color, so the red clears once a newer version is reported.
      if (McuVersion.NeedReplace())
        Tssl_McuVersion.BackColor = Color.Red;
      else
        Tssl_McuVersion.BackColor = SystemColors.Control;
    }

    private void Handler_Data_PowerMode(SCT2770Data_RunMode PowerMode)
    {
      if (InvokeRequired)
      {
        BeginInvoke(new Delegate_SCT2770Data_RunMode(Handler_Data_PowerMode), PowerMode);
        return;
      }
      Tssl_PowerMode.Text = string.Format("PowerMode={0}", PowerMode);
    }

    /// <summary>
    /// Raised after a tester config is loaded, either at Shown from settings or from the Tester
    /// Open Config menu. Only the window title depends on it.
    /// </summary>
    private void Handler_Tester_Config(string FileName, BXdevice_TesterConfig Config)
    {
      FormTextUpdate();
    }

    private void MainForm_Load(object sender, EventArgs e)
    {
      FormTextUpdate();
      FLog.RowInsert(Color.Blue, "MachineName " + Environment.MachineName + "\n");
      FLog.RowInsert(Color.Blue, string.Format("OS Version {0}\n", Environment.OSVersion));
      FLog.RowInsert(Color.Blue, string.Format("Cores {0}\n", Environment.ProcessorCount));
      FLog.RowInsert(Color.Blue, "StartPath " + Application.StartupPath + "\n");
      FLog.RowInsert(Color.Blue, "ExePath " + Application.ExecutablePath + "\n");

      // The combo boxes are bound here, in Load. The saved selections are applied later in Shown,
      // when the items already exist to be selected.
      Tscb_DeviceLog.ComboBox.DataSource = Enum.GetValues(typeof(FileLog_Levels));
      Tscb_ProtLog.ComboBox.DataSource = Enum.GetValues(typeof(FileLog_Levels));
      Tscb_ConnLog.ComboBox.DataSource = Enum.GetValues(typeof(FileLog_Levels));
    }

    private void MainForm_Shown(object sender, EventArgs e)
    {
      // FormClosing saves each combo box's SelectedIndex as an int, which is cast back to
      // `FileLog_Levels` here. Setting the selection raises SelectedIndexChanged, which pushes the
      // level into `Xb`.
      Tscb_DeviceLog.ComboBox.SelectedItem = (FileLog_Levels)Properties.Settings.Default.DeviceLogLevel;
      Tscb_ProtLog.ComboBox.SelectedItem = (FileLog_Levels)Properties.Settings.Default.ProtLogLevel;
      Tscb_ConnLog.ComboBox.SelectedItem = (FileLog_Levels)Properties.Settings.Default.ConnLogLevel;
      // Setting the text raises `Tst_Addr_TextChanged`, which sets `Xb.CommAddr` from the saved
      // value and saves the settings again.
      Tst_Addr.Text = Properties.Settings.Default.CommAddr.ToString();
      Tab_Main.SelectedIndex = Properties.Settings.Default.SelectedTabMainForm;
      McuView.McuVersionView.FilePathName = Properties.Settings.Default.XmodemFilePathName;
      Xb.Test_OpenConfig(Properties.Settings.Default.TesterConfigFileName);

      // Five presets, A to E, are loaded in this order. FormClosing reads them back by index 0 to
      // 4 in the same order.
      VoltcraftView.PresetSet(new VoltcraftData_Preset(Properties.Settings.Default.PresetA));
      VoltcraftView.PresetSet(new VoltcraftData_Preset(Properties.Settings.Default.PresetB));
      VoltcraftView.PresetSet(new VoltcraftData_Preset(Properties.Settings.Default.PresetC));
      VoltcraftView.PresetSet(new VoltcraftData_Preset(Properties.Settings.Default.PresetD));
      VoltcraftView.PresetSet(new VoltcraftData_Preset(Properties.Settings.Default.PresetE));
      VoltcraftView.ControlsUpdate();

      AppUpdaterOpen();
    }

    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Both worker threads are stopped before the connections close, so neither thread is still
      // talking over a port that is being closed.
      Xb.AutoThreadStop();
      Xb.TestThreadStop();
      Xb.ConnectionClose();
      Agilent.ConnectionClose();
      Voltcraft.ConnectionClose();

      // The tester config file name and the Xmodem path are not set here. Their handlers store
      // them, and this `Save` also persists the tester file name chosen from the menu.
      Properties.Settings.Default.DeviceLogLevel = Tscb_DeviceLog.ComboBox.SelectedIndex;
      Properties.Settings.Default.ProtLogLevel = Tscb_ProtLog.ComboBox.SelectedIndex;
      Properties.Settings.Default.ConnLogLevel = Tscb_ConnLog.ComboBox.SelectedIndex;
      Properties.Settings.Default.SelectedTabMainForm = Tab_Main.SelectedIndex;
      Properties.Settings.Default.PresetA = VoltcraftView.PresetGet(0);
      Properties.Settings.Default.PresetB = VoltcraftView.PresetGet(1);
      Properties.Settings.Default.PresetC = VoltcraftView.PresetGet(2);
      Properties.Settings.Default.PresetD = VoltcraftView.PresetGet(3);
      Properties.Settings.Default.PresetE = VoltcraftView.PresetGet(4);
      Properties.Settings.Default.Save();
    }

    /// <summary>
    /// Runs after FormClosing. The updater is closed before the logs it writes to are disposed.
    /// </summary>
    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      AppUpdaterClose();
      AgilentLog.Dispose();
      VoltcraftLog.Dispose();
      FLog.Dispose();
    }

    private void Tab_Main_Selected(object sender, TabControlEventArgs e)
    {
    }

    private void Mmi_File_Exit_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void Mmi_Device_FWdirectory_Click(object sender, EventArgs e)
    {
      string FwDir = Path.Combine(Application.StartupPath, "FW");
      if (Directory.Exists(FwDir))
      {
        // The path is wrapped in quotes so that a startup folder containing spaces still opens as
        // one argument.
        Process.Start("explorer.exe", "\"" + FwDir + "\"");
      }
      else
      {
        MessageBox.Show("Adresár neexistuje: " + FwDir);
      }
    }

    private void Mmi_Device_FWupdate_Click(object sender, EventArgs e)
    {
      Xb.FWupdate();
    }

    private void MainMenuItem_Device_TesterStart_Click(object sender, EventArgs e)
    {
      Xb.TestThreadStart();
    }

    private void MainMenuItem_Device_TesterStop_Click(object sender, EventArgs e)
    {
      Xb.TestThreadStop();
    }

    private void MainMenuItem_Device_TesterOpen_Click(object sender, EventArgs e)
    {
      // Cancelling leaves both the loaded config and the stored file name unchanged. The new name
      // is only saved to disk by the Save call in FormClosing.
      OpenFileDialog Dlg = new OpenFileDialog();
      if (Dlg.ShowDialog() == DialogResult.OK)
      {
        Properties.Settings.Default.TesterConfigFileName = Dlg.FileName;
        Xb.Test_OpenConfig(Dlg.FileName);
      }
    }

    private void Mmi_Help_About_Click(object sender, EventArgs e)
    {
      AboutForm frm = new AboutForm();
      frm.ShowDialog();
      frm.Dispose();
    }

    private void Mmi_Help_ReleaseNotes_Click(object sender, EventArgs e)
    {
      string FileName = Path.Combine(Application.StartupPath, "Docs", "releases.htm");
      HtmlViewerForm.Show(this, "Release notes", FileName);
    }

    private void Mmi_Help_CheckForUpdates_Click(object sender, EventArgs e)
    {
      UpdatesShowForm();
    }

    private void Mmi_NewUpdatesAvailable_Click(object sender, EventArgs e)
    {
      UpdatesShowForm();
    }

    private void Tsb_ConnOpen_Click(object sender, EventArgs e)
    {
      // Port parameters are read from settings on every open, so changes made in Port Setup take
      // effect on the next open without restarting.
      SerialPortSetup PortSetup = new SerialPortSetup()
      {
        PortName = Properties.Settings.Default.PortName,
        PortBaudRate = Properties.Settings.Default.PortBaudRate,
        PortDataBits = Properties.Settings.Default.PortDataBits,
        PortParity = Properties.Settings.Default.PortParity,
        PortStopBits = Properties.Settings.Default.PortStopBits
      };
      Xb.ConnectionSetup(PortSetup);
      // `ConnectionOpen` returns true on failure. Protocol setup and the automatic thread are
      // skipped, and the UI stays in its closed state.
      bool Failed = Xb.ConnectionOpen();
      if (Failed)
      {
        MessageBox.Show("Neda sa otvorit port " + PortSetup.PortName, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
      // The protocol is configured only after the port is open. The automatic polling thread
      // starts last, once burst, timeout and retry values are set.
      Xb.ProtMaster.ProtSetup(Properties.Settings.Default.BurstCount, Properties.Settings.Default.BurstDelay, Properties.Settings.Default.BurstByte, Properties.Settings.Default.CommTimeout, Properties.Settings.Default.RetryCount);
      Xb.AutoThreadStart();
    }

    private void Tsb_ConnClose_Click(object sender, EventArgs e)
    {
      // The polling thread is stopped before the port closes. The resulting Closed event switches
      // the UI back through `Handler_LConn_ConnState`.
      Xb.AutoThreadStop();
      Xb.ConnectionClose();
    }

    private void Tsb_ConnSetup_Click(object sender, EventArgs e)
    {
      SerialConnFormOptions frm = new SerialConnFormOptions()
      {
        PortName = Properties.Settings.Default.PortName,
        BaudRate = Properties.Settings.Default.PortBaudRate,
        DataBits = Properties.Settings.Default.PortDataBits,
        PortParity = Properties.Settings.Default.PortParity,
        StopBits = Properties.Settings.Default.PortStopBits,
        BurstDelay = Properties.Settings.Default.BurstDelay,
        BurstCount = Properties.Settings.Default.BurstCount,
        BurstByte = Properties.Settings.Default.BurstByte
      };
      // Reachable only while the port is closed, because `Buttons` disables Setup when it is open.
      // The values are written to settings and saved only on OK.
      if (frm.ShowDialog(this) == DialogResult.OK)
      {
        Properties.Settings.Default.PortName = frm.PortName;
        Properties.Settings.Default.PortBaudRate = frm.BaudRate;
        Properties.Settings.Default.PortDataBits = frm.DataBits;
        Properties.Settings.Default.PortParity = frm.PortParity;
        Properties.Settings.Default.PortStopBits = frm.StopBits;
        Properties.Settings.Default.BurstDelay = frm.BurstDelay;
        Properties.Settings.Default.BurstCount = frm.BurstCount;
        Properties.Settings.Default.BurstByte = frm.BurstByte;
        Properties.Settings.Default.Save();
      }
      frm.Dispose();
    }

    /// <summary>
    /// Runs on every keystroke and saves the settings each time. Text that is empty, not a number,
    /// or outside the byte range makes Convert.ToByte throw, which shows the error icon and keeps
    /// the previous address.
    /// </summary>
    private void Tst_Addr_TextChanged(object sender, EventArgs e)
    {
      try
      {
        byte Addr = Convert.ToByte(Tst_Addr.Text);
        Xb.CommAddr = Addr;
        Properties.Settings.Default.CommAddr = Addr;
        Properties.Settings.Default.Save();
        // 0 and 255 are still applied to `Xb` and saved, but flagged with the warning icon. For
        // example, "255" shows the warning, while "256" throws and shows the error icon.
        if (Addr == 0 || Addr == 255)
        {
          Tsb_AddrWarning.Visible = true;
          Tsb_AddrError.Visible = false;
        }
        else
        {
          Tsb_AddrWarning.Visible = false;
          Tsb_AddrError.Visible = false;
        }
      }
      catch (Exception ex)
      {
        FLog.RowInsert(Color.Red, "Addr Error " + ex.Message + "\n");
        Tsb_AddrWarning.Visible = false;
        Tsb_AddrError.Visible = true;
      }
    }

    private void Tsb_FWupdate_Click(object sender, EventArgs e)
    {
      // The normal protocol master is stopped so that the Xmodem master can use the line. It
      // restarts after the modal dialog closes, whether or not an update ran.
      Xb.ProtMaster.ProtStop();
      XmodemMasterForm frm = new XmodemMasterForm()
      {
        XMmaster = Xb.XMmaster,
        FilePathName = Properties.Settings.Default.XmodemFilePathName
      };
      frm.ShowDialog(this);
      // The file path chosen in the dialog is kept even if the dialog was cancelled, and it is
      // used next time as the starting path.
      Properties.Settings.Default.XmodemFilePathName = frm.FilePathName;
      Properties.Settings.Default.Save();
      Xb.ProtMaster.ProtStart();
    }

    private void Tsb_Logs_CheckedChanged(object sender, EventArgs e)
    {
      Tsb_DeviceLog.Visible = Tsb_Logs.Checked;
      Tscb_DeviceLog.Visible = Tsb_Logs.Checked;
      Tsb_ProtLog.Visible = Tsb_Logs.Checked;
      Tscb_ProtLog.Visible = Tsb_Logs.Checked;
      Tsb_ConnLog.Visible = Tsb_Logs.Checked;
      Tscb_ConnLog.Visible = Tsb_Logs.Checked;
      // Unchecking Logs hides the level selectors and collapses the right-hand log panel. The left
      // tab panel keeps its fixed width because Panel1 is fixed.
      Spc_Main.Panel2Collapsed = !Tsb_Logs.Checked;
    }

    private void Tscb_DeviceLog_SelectedIndexChanged(object sender, EventArgs e)
    {
      // `SelectedValue` is the enum value itself, because the combo box is bound straight to the
      // `Enum.GetValues` array.
      Xb.LogLevel = (FileLog_Levels)Tscb_DeviceLog.ComboBox.SelectedValue;
    }

    private void Tscb_ProtLog_SelectedIndexChanged(object sender, EventArgs e)
    {
      // A single selector controls both the normal protocol master and the Xmodem master.
      Xb.ProtMaster.LogLevel = (FileLog_Levels)Tscb_ProtLog.ComboBox.SelectedValue;
      Xb.XMmaster.LogLevel = (FileLog_Levels)Tscb_ProtLog.ComboBox.SelectedValue;
    }

    private void Tscb_ConnLog_SelectedIndexChanged(object sender, EventArgs e)
    {
      Xb.LConn.LogLevel = (FileLog_Levels)Tscb_ConnLog.ComboBox.SelectedValue;
    }

    private void Cmsi_ProtocolStatisticsClear_Click(object sender, EventArgs e)
    {
      // Resets the statistics in `Xb.ProtMaster` only. The status strip labels change the next
      // time a protocol reports statistics.
      Xb.ProtMaster.ProtStatClear();
    }

  }
}
