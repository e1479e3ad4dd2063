/*
 * Provides the shared OLE DB data access for the forms. BuildConnectionString reads the connection
 * string from application settings, decrypts its User ID and Password values, and rebuilds it
 * either for a Jet/ACE file database or for a server database. Each query helper takes an already
 * open connection to reuse, or null, in which case it opens its own through CreateDbConnection and
 * closes it before returning. The query helpers report failures through
 * classErrorHandler.ShowError and return an empty table, -1 or null rather than throwing.
 * EncryptString and DecryptString share one key and IV, so stored credentials must be values
 * produced by EncryptString.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Security.Cryptography;
using SPOT.Common;

namespace SPOT.DBTier
{
  public class classDBTierCommon
  {
    /// <summary>
    /// Passed as the class name in every ShowError call made here.
    /// </summary>
    private const string m_CLASS_NAME = "classDBTierCommon";

    /// <summary>
    /// A 24-byte key, which TripleDES takes as a three-key (192-bit) key; both EncryptString and
    /// DecryptString use it, so changing it makes every previously stored encrypted value
    /// unreadable.
    /// </summary>
    private static byte[] m_KeyArray ={ 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };
    /// <summary>
    /// Used with m_KeyArray by both cipher methods; it must stay identical between encrypting and
    /// decrypting.
    /// </summary>
    private static byte[] m_IVArray ={ 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };

    #region ValidateDatabase
    /// <summary>
    /// Only the first ref argument matters here: it receives the Data Source value, which for a
    /// file database is the database file path. The other three outputs are discarded.
    /// </summary>
    public static void ValidateDatabase()
    {
      string strDatabase = "";
      string strUser = "";
      string strPassword = "";
      string strDestinationFile = "";
      string strSourceFile = "";
      //------------------------------------------------------------------------
      BuildConnectionString(
        ref strDestinationFile, 
        ref strDatabase, 
        ref strUser, 
        ref strPassword);
      //------------------------------------------------------------------------
      if (!File.Exists(strDestinationFile))
      {
        // Swaps the last three characters of the path for "dat", so a Data Source of
        // .\Database\SPOT.mdb is restored from .\Database\SPOT.dat.
        strSourceFile =
          strDestinationFile.Substring(0, strDestinationFile.Length - 3) + 
          "dat";
        // Overwrite is false, but the copy only runs when the destination is absent. An exception
        // here, such as a missing .dat file, is not caught in this method.
        File.Copy(strSourceFile, strDestinationFile, false);
      }
    }
    #endregion ValidateDatabase    
    
    #region CreateDbConnection
    /// <summary>
    /// Returns an open connection, or null after showing an error. Callers that pass null into the
    /// query helpers reach this method, and a null result then fails at their State check, where
    /// their own catch reports it.
    /// </summary>
    public static OleDbConnection CreateDbConnection()
    {
      OleDbConnection objDbConnection = new OleDbConnection();
      try
      {
        // An empty string from BuildConnectionString (its failure result) makes Open throw, which
        // leads to the null return.
        objDbConnection.ConnectionString = classDBTierCommon.BuildConnectionString();
        objDbConnection.Open();
      }
      catch (Exception objException)
      {
        objDbConnection = null;
        classErrorHandler.ShowError(
          m_CLASS_NAME, 
          "CreateDBConnection", 
          "Unable to Create a Database Connection", 
          objException.Message);
      }

      return objDbConnection;
    }
    #endregion CreateDbConnection

    #region BuildConnectionString
    /// <summary>
    /// Convenience overload for callers that only need the string; the parsed parts are discarded.
    /// </summary>
    public static string BuildConnectionString()
    {
      string strServer = "";
      string strDatabase = "";
      string strUser = "";
      string strPassword = "";
      return BuildConnectionString(
        ref strServer, 
        ref strDatabase, 
        ref strUser, 
        ref strPassword);
    }

    /// <summary>
    /// Returns the rebuilt connection string and, through the ref parameters, the parsed Data
    /// Source, Initial Catalog and decrypted User ID and Password. Persist Security Info and
    /// Integrated Security default to "False" when the setting omits them.
    /// </summary>
    public static string BuildConnectionString(
      ref string strServer, 
      ref string strDatabase, 
      ref string strUser, 
      ref string strPassword)
    {
      string strPersistSecurityInfo = "False";
      string strIntegratedSecurity = "False";
      string strDbConnection = "";
      string strProvider = "";
      string[] strElement;

      try
      {
        strDbConnection = Properties.Settings.Default.myDbConnection;
        // A trailing ';' yields an empty last element, which matches none of the branches below
        // and is ignored.
        strElement = strDbConnection.Split(';');

        foreach (string strEle in strElement)
        {
          // Keys are matched with case-sensitive Contains in this order, and the first match wins.
          // For example, "Jet OLEDB:Database Password=..." falls through to the Password branch.
          // The value is everything after the first '='; an element with no '=' gives IndexOf -1,
          // so Substring(0) keeps the whole element.
          if (strEle.Contains("Data Source"))
            strServer = strEle.Substring(strEle.IndexOf("=") + 1);
          else if (strEle.Contains("Initial Catalog"))
            strDatabase = strEle.Substring(strEle.IndexOf("=") + 1);
          else if (strEle.Contains("Integrated"))
            strIntegratedSecurity = strEle.Substring(strEle.IndexOf("=") + 1);
          else if (strEle.Contains("Provider"))
            strProvider = strEle.Substring(strEle.IndexOf("=") + 1);
          else if (strEle.Contains("Persist"))
            strPersistSecurityInfo = strEle.Substring(strEle.IndexOf("=") + 1);
          else if (strEle.Contains("User ID"))
            strUser = 
              DecryptString(
                strEle.Substring(strEle.IndexOf("=") + 1));
          else if (strEle.Contains("Password"))
            strPassword = 
              DecryptString(
                strEle.Substring(strEle.IndexOf("=") + 1));
        }

        // A Jet or ACE OLE DB provider takes only the file path and database password. Any other
        // provider gets the server, catalog and user form, still naming its provider.
        if (strProvider.Contains("Jet.OLEDB") || strProvider.Contains("ACE.OLEDB"))
          strDbConnection =
            "Data Source=" + strServer + 
            ";Persist Security Info=" + strPersistSecurityInfo + 
            ";Provider=" + strProvider + 
            ";Jet OLEDB:Database Password=" + strPassword + 
            ";";
        else
          strDbConnection =
            "Data Source=" + strServer +
            ";Initial Catalog=" + strDatabase +
            ";Integrated Security=" + strIntegratedSecurity +
            ";Persist Security Info=" + strPersistSecurityInfo +
            ";Provider=" + strProvider +
            ";User ID=" + strUser +
            ";Password=" + strPassword;
      }
      catch (Exception objException)
      {
        // Callers treat the empty string as failure; CreateDbConnection's Open will throw on it.
        strDbConnection = "";
        classErrorHandler.ShowError(
          m_CLASS_NAME,
          "BuildConnectionString",
          objException.Message, "");
      }

      return strDbConnection;
    }
    #endregion BuildConnectionString

    #region LoadDataTable
    /// <summary>
    /// Runs a SELECT and returns the rows. If objDbConnection is null, a connection is opened here
    /// and closed before returning; otherwise the caller's connection is left open. On error the
    /// returned table is empty, not null. objParameters are the values for the '?' placeholders in
    /// strSQL, in their order.
    /// </summary>
    public static DataTable LoadDataTable(
      OleDbConnection objDbConnection, 
      string strSQL, 
      params object[] objParameters)
    {
      // Set only when this method opened the connection itself, so the finally block closes just
      // that one and leaves a caller's connection open.
      bool blnExitCloseConnection = false;
      OleDbCommand objDbCommand = new OleDbCommand();
      OleDbDataAdapter objDbDataAdapter = new OleDbDataAdapter();
      DataTable objDataTable = new DataTable();

      try
      {
        if (objDbConnection == null)
        {
          blnExitCloseConnection = true;
          objDbConnection = classDBTierCommon.CreateDbConnection();
        }

        if (objDbConnection.State != System.Data.ConnectionState.Open)
          objDbConnection.Open();

        // The timeout is in seconds, so queries may run up to five minutes.
        objDbCommand.CommandTimeout = 300;
        objDbCommand.Connection = objDbConnection;
        objDbCommand.CommandType = CommandType.Text;
        objDbCommand.CommandText = strSQL;
        // OLE DB binds parameters by position, not by name, so every one is added as "?" in the
        // order of the placeholders in strSQL.
        foreach (object objParameter in objParameters)
          objDbCommand.Parameters.AddWithValue("?", objParameter);

        objDbDataAdapter.SelectCommand = objDbCommand;
        objDbDataAdapter.Fill(objDataTable);
      }
      catch (Exception objException)
      {
        // Clear removes the rows but keeps any columns already filled, so callers iterate an empty
        // table instead of checking for null.
        objDataTable.Clear();
        classErrorHandler.ShowError(
          m_CLASS_NAME, 
          "LoadDataTable", 
          objException.Message, 
          strSQL);
      }
      finally
      {
        objDbDataAdapter.Dispose();
        objDbDataAdapter = null;
        objDbCommand.Dispose();
        objDbCommand = null;

        if (blnExitCloseConnection && objDbConnection != null)
        {
          objDbConnection.Close();
          objDbConnection.Dispose();
          objDbConnection = null;
        }
      }

      return objDataTable;
    }
    #endregion LoadDataTable

    #region SaveDataTable
    /// <summary>
    /// Writes the pending inserts, updates and deletes in objRecordSet back to the table selected
    /// by strSQL. Returns the number of rows affected, or -1 on error. Connection ownership follows
    /// the same null rule as LoadDataTable.
    /// </summary>
    public static int SaveDataTable(
      OleDbConnection objDbConnection,
      string strSQL,
      ref DataTable objRecordSet)
    {
      bool blnExitCloseConnection = false;
      int intReturn = 0;
      OleDbDataAdapter objDbDataAdapter = null;
      OleDbCommandBuilder objDbCommandBuilder = null;

      try
      {
        if (objDbConnection == null)
        {
          blnExitCloseConnection = true;
          objDbConnection = classDBTierCommon.CreateDbConnection();
        }

        if (objDbConnection.State != System.Data.ConnectionState.Open)
          objDbConnection.Open();

        // strSQL must be a SELECT that returns the table's key column; the command builder derives
        // its INSERT, UPDATE and DELETE statements from it.
        objDbDataAdapter = new OleDbDataAdapter(strSQL, objDbConnection);
        // The builder must exist before Update, because it supplies the adapter's change commands
        // when Update runs.
        objDbCommandBuilder = new OleDbCommandBuilder(objDbDataAdapter);
        // On success Update also accepts the changes in objRecordSet, so its rows are no longer
        // marked as modified.
        intReturn = objDbDataAdapter.Update(objRecordSet);
      }
      catch (Exception objException)
      {
        // The -1 tells the caller the save failed; rows that were already written are not rolled
        // back here.
        intReturn = -1;
        classErrorHandler.ShowError(
          m_CLASS_NAME, 
          "SaveDataTable", 
          objException.Message, 
          strSQL);
      }
      finally
      {
        if (objDbDataAdapter != null)
        {
          objDbDataAdapter.Dispose();
          objDbDataAdapter = null;
        }

        if (objDbCommandBuilder != null)
        {
          objDbCommandBuilder.Dispose();
          objDbCommandBuilder = null;
        }

        if (blnExitCloseConnection && objDbConnection != null)
        {
          objDbConnection.Close();
          objDbConnection.Dispose();
          objDbConnection = null;
        }
      }

      return intReturn;
    }
    #endregion SaveDataTable

    #region ExecuteSQLCommand
    /// <summary>
    /// Runs a statement that returns no rows and returns ExecuteNonQuery's count, for example 1 for
    /// a single-row INSERT, or -1 on error. A null connection is handled as in LoadDataTable.
    /// </summary>
    public static int ExecuteSQLCommand(OleDbConnection objDbConnection, string strSQL)
    {
      bool blnExitCloseConnection = false;
      int intReturn = 0;
      OleDbCommand objDbCommand = new OleDbCommand();
      
      try
      {
        if (objDbConnection == null)
        {
          blnExitCloseConnection = true;
          objDbConnection = classDBTierCommon.CreateDbConnection();
        }

        if (objDbConnection.State != System.Data.ConnectionState.Open)
          objDbConnection.Open();

        objDbCommand.CommandTimeout = 300;
        objDbCommand.Connection = objDbConnection;
        objDbCommand.CommandType = CommandType.Text;
        objDbCommand.CommandText = strSQL;
        intReturn = objDbCommand.ExecuteNonQuery();
      }
      catch (Exception objException)
      {
        intReturn = -1;
        classErrorHandler.ShowError(
          m_CLASS_NAME, 
          "ExecuteSQLCommand", 
          objException.Message, 
          strSQL);
      }
      finally
      {
        objDbCommand.Dispose();

        if (blnExitCloseConnection && objDbConnection != null)
        {
          objDbConnection.Close();
          objDbConnection.Dispose();
          objDbConnection = null;
        }
      }

      return intReturn;
    }
    #endregion ExecuteSQLCommand

    #region ExecuteSQLCommandWithReturn
    /// <summary>
    /// Returns the first column of the first row, or null on error. A query that returns no rows
    /// also gives null, and a database NULL value gives DBNull.
    /// </summary>
    public static object ExecuteSQLCommandWithReturn(OleDbConnection objDbConnection, string strSQL)
    {
      bool blnExitCloseConnection = false;
      OleDbCommand objDbCommand = new OleDbCommand();
      object objReturn = null;

      try
      {
        if (objDbConnection == null)
        {
          blnExitCloseConnection = true;
          objDbConnection = classDBTierCommon.CreateDbConnection();
        }

        if (objDbConnection.State != System.Data.ConnectionState.Open)
          objDbConnection.Open();

        objDbCommand.CommandTimeout = 300;
        objDbCommand.Connection = objDbConnection;
        objDbCommand.CommandType = CommandType.Text;
        objDbCommand.CommandText = strSQL;
        objReturn = objDbCommand.ExecuteScalar();
      }
      catch (Exception objException)
      {
        objReturn = null;
        classErrorHandler.ShowError(
          m_CLASS_NAME, 
          "ExecuteSQLCommandWithReturn", 
          objException.Message, 
          strSQL);
      }
      finally
      {
        objDbCommand.Dispose();

        if (blnExitCloseConnection && objDbConnection != null)
        {
          objDbConnection.Close();
          objDbConnection.Dispose();
          objDbConnection = null;
        }
      }

      return objReturn;
    }
    #endregion ExecuteSQLCommandWithReturn

    #region DecryptString
    /// <summary>
    /// Reverses EncryptString. Any failure returns an empty string: a null input, a value that is
    /// not Base64, or data encrypted with another key. In BuildConnectionString, that empty result
    /// becomes an empty user or password.
    /// </summary>
    public static string DecryptString(string strValue)
    {
      string strReturn = "";
      byte[] bytEncrypted = null;
      MemoryStream msInput = null;
      StreamReader srOutput = null;
      CryptoStream csDecrypt = null;
      TripleDESCryptoServiceProvider csProvider = null;

      try
      {
        // Strips one pair of surrounding double quotes, so a quoted value in the settings still
        // decodes. A lone '"' passes both tests, then makes Substring throw, which gives an empty
        // result.
        if (strValue.StartsWith("\"") && strValue.EndsWith("\""))
          strValue = strValue.Substring(1, strValue.Length - 2);

        csProvider = new TripleDESCryptoServiceProvider();
        bytEncrypted = Convert.FromBase64String(strValue);
        msInput = new MemoryStream(bytEncrypted);
     
        csDecrypt = new CryptoStream(
          msInput, 
          csProvider.CreateDecryptor(m_KeyArray, m_IVArray), 
          CryptoStreamMode.Read);

        srOutput = new StreamReader(csDecrypt);
        // StreamReader decodes as UTF-8 by default, which matches the StreamWriter in
        // EncryptString, so DecryptString(EncryptString(s)) returns s.
        strReturn = srOutput.ReadToEnd();

        srOutput.Close();
        srOutput.Dispose();
        csDecrypt.Close();
        csDecrypt.Dispose();
        msInput.Close();
        msInput.Dispose();
        csProvider = null;
      }
      catch (Exception)
      {
      }

      return strReturn;
    }
    #endregion DecryptString

    #region EncryptString
    /// <summary>
    /// Encrypts strValue with the shared key and IV and returns the ciphertext as Base64, the form
    /// that DecryptString and the connection-string settings expect.
    /// </summary>
    public static string EncryptString(string strValue)
    {
      MemoryStream msOutput = null;
      StreamWriter swInput = null;
      CryptoStream csEncrypt = null;
      TripleDESCryptoServiceProvider csProvider = null;

      try
      {
        csProvider = new TripleDESCryptoServiceProvider();

        msOutput = new MemoryStream();
       
        csEncrypt = new CryptoStream(
          msOutput,
          csProvider.CreateEncryptor(m_KeyArray, m_IVArray), 
          CryptoStreamMode.Write);

        swInput = new StreamWriter(csEncrypt);
        swInput.Write(strValue);
        // Pushes the writer's buffered characters into the crypto stream; without this,
        // FlushFinalBlock would close off the cipher before the text arrived.
        swInput.Flush();

        // Pads and writes the last cipher block; without it, the trailing bytes would be missing
        // from msOutput.
        csEncrypt.FlushFinalBlock();
        msOutput.Flush();
      }
      catch (Exception)
      {
      }

      // GetBuffer returns the whole backing array, which can be longer than the data, so only the
      // first Length bytes are encoded.
      return Convert.ToBase64String(
        msOutput.GetBuffer(), 
        0, 
        Convert.ToInt32(msOutput.Length));
    }
    #endregion EncryptString
  }
}
