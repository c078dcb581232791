/*
 * Fills the About dialog's two labels with the application's product name and version.
 */
using System.Windows.Forms;

namespace BXconfig
{
  public partial class AboutForm : Form
  {
    public AboutForm()
    {
      InitializeComponent();
      Lbl_Product.Text = Application.ProductName;
      Lbl_Version.Text = "Version " + Application.ProductVersion;
    }
  }
}
