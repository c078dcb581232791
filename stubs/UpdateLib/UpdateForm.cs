// Stand-in for the maker's UpdateLib update form (not available): lists the new files and installs
// them. Written from its callers; code-only.
using System;
using System.IO;
using System.Windows.Forms;

namespace UpdateLib.Forms
{
  public class UpdateForm : Form
  {
    private readonly Updater FilesUpdater;

    private readonly ListBox Lb_Files = new ListBox() { Left = 10, Top = 10, Width = 360, Height = 150 };

    private readonly Button Btn_Update = new Button() { Text = "Update", Left = 210, Top = 170 };

    private readonly Button Btn_Close = new Button() { Text = "Close", Left = 295, Top = 170 };

    private readonly string[] Files = new string[0];

    /// <summary>
    /// The open update form, null when none is open.
    /// </summary>
    public static UpdateForm Instance { get; set; }

    public UpdateForm(string Url)
    {
      Text = "Updates";
      ClientSize = new System.Drawing.Size(380, 205);
      Controls.AddRange(new Control[] { Lb_Files, Btn_Update, Btn_Close });
      FilesUpdater = new Updater(Url, Application.StartupPath);
      try
      {
        Files = FilesUpdater.FilesCheck();
        Lb_Files.Items.AddRange(Files);
        if (Files.Length == 0)
          Lb_Files.Items.Add("No new files");
      }
      catch (Exception ex)
      {
        Lb_Files.Items.Add("Update check failed: " + ex.Message);
      }
      Btn_Update.Enabled = Files.Length > 0;
      Btn_Update.Click += Btn_Update_Click;
      Btn_Close.Click += (s, e) => Close();
    }

    public Form OwnerForm { get; set; }

    /// <summary>
    /// True once the files have been installed.
    /// </summary>
    public bool UpdaterStarted { get; private set; }

    /// <summary>
    /// Downloads the files into Update/, then replaces each program file by delete and move, so a
    /// running file is never overwritten in place, and closes the program.
    /// </summary>
    private void Btn_Update_Click(object sender, EventArgs e)
    {
      string UpdatePath = Path.Combine(Application.StartupPath, "Update");
      try
      {
        FilesUpdater.FilesDownload(Files, UpdatePath);
        foreach (string Name in Files)
        {
          string Target = Path.Combine(Application.StartupPath, Name);
          Directory.CreateDirectory(Path.GetDirectoryName(Target));
          File.Delete(Target);
          File.Move(Path.Combine(UpdatePath, Name), Target);
        }
      }
      catch (Exception ex)
      {
        Lb_Files.Items.Add("Update failed: " + ex.Message);
        return;
      }
      UpdaterStarted = true;
      Close();
      OwnerForm?.Close();
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      Instance = null;
      base.OnFormClosed(e);
    }
  }
}
