/*
 * Checks classDBTierCommon in two ways: each failing call shows one error box in the format that
 * classErrorHandler.ShowError builds and returns its fallback value, and BuildConnectionString
 * turns the myDbConnection setting into a Jet or a server connection string with decrypted
 * credentials.
 */
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using SPOT.DBTier;
using Xunit;

namespace SPOT.Tests
{
  /// <summary>
  /// The data tier's connection string, encryption and error reporting.
  /// </summary>
  public class DBTierTests
  {
    public DBTierTests()
    {
      // xUnit builds a new instance for each test, so each test starts in a fresh work folder.
      TestHelper.NewWorkFolder();
    }

    [Fact]
    public void FailuresAreReportedAndReturnTheirFallbacks()
    {
      string strMissing = "SELECT * FROM tbl_Missing";
      DataTable dtResult = null;
      int intResult = 0;
      object objResult = "";
      string strMessage = "";
      // Answers each error box: it keeps the box's text, which ShowError builds from Class,
      // Routine, Message and Detail lines, and closes the box with OK.
      Action<Form> objRecord = objForm =>
      {
        strMessage += (string)TestHelper.Field(objForm, "msgbox_text") + "\n";
        objForm.DialogResult = DialogResult.OK;
      };

      // Without the database file, no connection opens.
      Assert.Equal(1, TestHelper.Answer(() => objResult = classDBTierCommon.CreateDbConnection(), objRecord));
      Assert.Null(objResult);
      Assert.Contains("Routine: CreateDBConnection", strMessage);

      classDBTierCommon.ValidateDatabase();
      // Answer gets one handler for each expected error box, because each of the three calls
      // touches tbl_Missing and fails on its own.
      Assert.Equal(3, TestHelper.Answer(
        () =>
        {
          dtResult = classDBTierCommon.LoadDataTable(null, strMissing);
          intResult = classDBTierCommon.ExecuteSQLCommand(null, "DELETE FROM tbl_Missing");
          objResult = classDBTierCommon.ExecuteSQLCommandWithReturn(null, strMissing);
        },
        objRecord, objRecord, objRecord));

      Assert.Empty(dtResult.Rows);
      Assert.Equal(-1, intResult);
      Assert.Null(objResult);
      Assert.Contains("Class: classDBTierCommon\nRoutine: LoadDataTable", strMessage);
      Assert.Contains("Detail: " + strMissing, strMessage);
      // The trailing newline stops this from matching the ExecuteSQLCommandWithReturn line, which
      // starts with the same text.
      Assert.Contains("Routine: ExecuteSQLCommand\n", strMessage);
      Assert.Contains("Routine: ExecuteSQLCommandWithReturn", strMessage);
    }

    [Fact]
    public void ConnectionStringTakesTheJetOrTheServerFormWithDecryptedCredentials()
    {
      ApplicationSettingsBase objSettings = (ApplicationSettingsBase)typeof(classDBTierCommon).Assembly
        .GetType("SPOT.Properties.Settings").GetProperty("Default").GetValue(null, null);
      string strSetting = (string)objSettings["myDbConnection"];

      Assert.Equal(
        "Data Source=.\\Database\\SPOT.mdb;Persist Security Info=True;Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=;",
        classDBTierCommon.BuildConnectionString());

      try
      {
        // The setting holds encrypted credentials, with the password in quotes. The expected
        // string holds them decrypted and adds Integrated Security and Persist Security Info as
        // False.
        objSettings["myDbConnection"] =
          "Provider=SQLOLEDB;Data Source=server;Initial Catalog=SPOT;User ID=" + classDBTierCommon.EncryptString("user") +
          ";Password=\"" + classDBTierCommon.EncryptString("secret") + "\"";
        Assert.Equal(
          "Data Source=server;Initial Catalog=SPOT;Integrated Security=False;Persist Security Info=False;Provider=SQLOLEDB;User ID=user;Password=secret",
          classDBTierCommon.BuildConnectionString());
      }
      finally
      {
        // Settings.Default is shared, so the setting is put back even when the assertion fails.
        objSettings["myDbConnection"] = strSetting;
      }

      Assert.Equal("", classDBTierCommon.DecryptString("not base64"));
    }
  }
}
