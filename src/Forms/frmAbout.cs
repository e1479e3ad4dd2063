using System.Windows.Forms;

namespace SPOT.Forms
{
  /// <summary>
  /// Shows the product's name and version.
  /// </summary>
  public partial class frmAbout : Form
  {
    public frmAbout()
    {
      InitializeComponent();
      this.lblProduct.Text = this.ProductName;
      this.lblVersion.Text = "Version " + this.ProductVersion;
    }
  }
}
