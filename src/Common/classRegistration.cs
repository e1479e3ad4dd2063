using System;
using Microsoft.Win32;
using SPOT.DBTier;

namespace SPOT.Common
{
  /// <summary>
  /// Tells a registered copy from the trial.
  /// </summary>
  public class classRegistration
  {
    private const string m_CLASS_NAME = "classRegistration";

    #region IsRegistered
    /// <summary>
    /// True only when HKEY_CURRENT_USER\Software\SPOT holds a RegistrationKey that decrypts to the
    /// current user's name. A missing key or value is the trial.
    /// </summary>
    public bool IsRegistered()
    {
      RegistryKey objRegistryKey = null;
      string strRegistrationKey = "";

      try
      {
        objRegistryKey = Registry.CurrentUser.OpenSubKey("Software\\SPOT");
        if (objRegistryKey != null)
          strRegistrationKey = Convert.ToString(objRegistryKey.GetValue("RegistrationKey"));
      }
      catch (Exception objException)
      {
        classErrorHandler.ShowError(
          m_CLASS_NAME,
          "IsRegistered",
          objException.Message,
          "");
      }
      finally
      {
        if (objRegistryKey != null)
          objRegistryKey.Close();
      }

      return classDBTierCommon.DecryptString(strRegistrationKey) == Environment.UserName;
    }
    #endregion IsRegistered
  }
}
