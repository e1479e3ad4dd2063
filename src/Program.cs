using System;
using System.Windows.Forms;
using SPOT.Forms;

namespace SPOT
{
  static class Program
  {
    #region Main
    /// <summary>
    /// The main entry point: runs the project summary window.
    /// </summary>
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new frmSummary());
    }
    #endregion Main
  }
}
