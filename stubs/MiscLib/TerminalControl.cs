// Stand-in for the maker's MiscLib.Terminal.TerminalControl (not available): shows the rows of a
// FileLog in their colours. Written from its callers.
using System.Drawing;
using System.Windows.Forms;
using MiscLib.FileLogs;

namespace MiscLib.Terminal
{
  public class TerminalControl : UserControl
  {
    private readonly Label CaptionLabel = new Label() { Dock = DockStyle.Top, Height = 16 };

    private readonly RichTextBox Rows = new RichTextBox() { Dock = DockStyle.Fill, ReadOnly = true, WordWrap = false };

    private FileLog Log;

    public TerminalControl()
    {
      Controls.Add(Rows);
      Controls.Add(CaptionLabel);
    }

    public string Caption
    {
      get { return CaptionLabel.Text; }
      set { CaptionLabel.Text = value; }
    }

    public bool SendItems { get; set; }

    public string Prefix { get; set; }

    public FileLog FLog
    {
      get { return Log; }
      set
      {
        if (Log != null)
          Log.Event_RowInsert -= Handler_RowInsert;
        Log = value;
        if (Log != null)
          Log.Event_RowInsert += Handler_RowInsert;
      }
    }

    private void Handler_RowInsert(Color CC, string TT)
    {
      Rows.SelectionStart = Rows.TextLength;
      Rows.SelectionLength = 0;
      Rows.SelectionColor = CC;
      Rows.AppendText(TT);
    }
  }
}
