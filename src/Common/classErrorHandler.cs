using System.Windows.Forms;

namespace SPOT.Common
{
  /// <summary>
  /// Reports errors to the user.
  /// </summary>
  public class classErrorHandler
  {
    #region ShowError
    /// <summary>
    /// Shows the class and routine where an error happened, its message and any detail, such as
    /// the SQL that failed, in an error MessageBox.
    /// </summary>
    public static void ShowError(
      string strClassName,
      string strRoutine,
      string strMessage,
      string strDetail)
    {
      MessageBox.Show(
        "Class: " + strClassName +
        "\nRoutine: " + strRoutine +
        "\nMessage: " + strMessage +
        "\nDetail: " + strDetail,
        "SPOT Error",
        MessageBoxButtons.OK,
        MessageBoxIcon.Error);
    }
    #endregion ShowError
  }
}
