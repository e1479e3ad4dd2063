using System.Windows.Forms;

namespace SPOT.Forms
{
  /// <summary>
  /// Shows the program's name while the summary window loads.
  /// </summary>
  public partial class frmSplash : Form
  {
    public frmSplash()
    {
      InitializeComponent();
    }
  }
}
