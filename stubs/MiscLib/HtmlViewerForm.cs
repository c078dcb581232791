// Stand-in for the maker's MiscLib.HTML.HtmlViewerForm (not available). Mono's WebBrowser draws
// nothing here, so the page is shown as its text with the tags removed, read-only.
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MiscLib.HTML
{
  public class HtmlViewerForm : Form
  {
    private readonly TextBox Page = new TextBox() { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };

    public HtmlViewerForm()
    {
      Width = 640;
      Height = 480;
      Controls.Add(Page);
    }

    /// <summary>
    /// Opens a window titled Title with the page FileName; a missing file shows a message box.
    /// </summary>
    public static void Show(IWin32Window Owner, string Title, string FileName)
    {
      if (!File.Exists(FileName))
      {
        MessageBox.Show(Owner, "File not found: " + FileName, Title);
        return;
      }
      string Html = Regex.Replace(File.ReadAllText(FileName), "<[^>]*>", "");
      HtmlViewerForm frm = new HtmlViewerForm() { Text = Title };
      frm.Page.Text = WebUtility.HtmlDecode(Html).Trim().Replace("\r\n", "\n").Replace("\n", "\r\n");
      frm.Show(Owner);
      frm.Page.Select(0, 0);
    }
  }
}
