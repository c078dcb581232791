/*
 * Checks the update flow: a temp folder plays the update server with a BX.upd list of name;MD5
 * rows, and the main form must detect, list and install the changed files. A second test checks
 * that an unreadable list ends up as a log row.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using UpdateLib;
using UpdateLib.Forms;
using Xunit;

namespace BXconfig.Tests
{
  public class UpdateTests
  {
    /// <summary>
    /// Writes Text under Server and returns its list row: the name, a semicolon and the MD5 of the
    /// UTF-8 text as uppercase hex without dashes.
    /// </summary>
    private static string Publish(string Server, string Name, string Text)
    {
      Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Server, Name)));
      File.WriteAllText(Path.Combine(Server, Name), Text);
      return Name + ";" + BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(Text))).Replace("-", "");
    }

    [Fact]
    public void Updates_NoticeCountsNewFiles_FormListsThem_UpdateInstallsAndCloses()
    {
      string Server = Path.Combine(Path.GetTempPath(), "bxupd-" + Guid.NewGuid());
      string Local = Path.Combine(Application.StartupPath, "UpdTest");
      Directory.CreateDirectory(Local);
      File.WriteAllText(Path.Combine(Local, "a.txt"), "old a");
      File.WriteAllText(Path.Combine(Local, "b.txt"), "same b");
      // a.txt differs, b.txt matches its hash and c.txt is missing locally, so two files count as
      // new.
      File.WriteAllLines(Path.Combine(Server, "BX.upd"), new[] { Publish(Server, "UpdTest/a.txt", "new a"), Publish(Server, "UpdTest/b.txt", "same b"), Publish(Server, "UpdTest/c.txt", "new c") });
      Properties.Settings.Default.UpdateUrl = Path.Combine(Server, "BX.upd");
      MainForm Form = Ui.Open();
      try
      {
        ToolStripItem Notice = Ui.Get<ToolStripItem>(Form, "Mmi_NewUpdatesAvailable");
        Assert.True(Ui.Until(() => Notice.Visible, 25));
        Assert.Equal("New 2 updates available", Notice.Text);
        Assert.Contains("Update check: 2 new files", Ui.Terminal(Form, "LogXbView"));
        Notice.PerformClick();
        Assert.Equal(new[] { "UpdTest/a.txt", "UpdTest/c.txt" }, UpdateForm.Instance.Controls.OfType<ListBox>().Single().Items.Cast<string>());
        // Closing the list form clears the static Instance.
        UpdateForm.Instance.Close();
        Assert.Null(UpdateForm.Instance);
        Assert.NotNull(Ui.Get<Updater>(Form, "AppUpdater"));

        Ui.Get<ToolStripItem>(Form, "Mmi_Help_CheckForUpdates").PerformClick();
        // Update installs the files and closes the main form; finally also removes the Update
        // folder under the startup path and resets the settings.
        UpdateForm.Instance.Controls.OfType<Button>().Single(b => b.Text == "Update").PerformClick();
        Ui.Pump(100);
        Assert.True(Form.IsDisposed);
        Assert.Equal("new a", File.ReadAllText(Path.Combine(Local, "a.txt")));
        Assert.Equal("new c", File.ReadAllText(Path.Combine(Local, "c.txt")));
      }
      finally
      {
        Form.Close();
        Directory.Delete(Local, true);
        Directory.Delete(Path.Combine(Application.StartupPath, "Update"), true);
        Directory.Delete(Server, true);
        Properties.Settings.Default.Reset();
      }
    }

    [Fact]
    public void Updater_AnUnreachableUpdFileIsAnErrorRow()
    {
      string Row = null;
      Updater Updater = new Updater("/nonexistent/BX.upd", Path.GetTempPath()) { WaitInterval = TimeSpan.FromHours(1) };
      // The handler keeps the row text, which must start with the check prefix and the list path.
      Updater.Event_ColorLog += (c, t) => Row = t;
      Updater.StartUpdate();
      Assert.True(Ui.Until(() => Row != null));
      Updater.Close();
      Assert.StartsWith("Update check /nonexistent/BX.upd: ", Row);
    }
  }
}
