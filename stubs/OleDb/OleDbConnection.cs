// Stand-in for the Jet OLE DB provider's connection, which Mono lacks: it hands the work on to
// Mono.Data.Sqlite. Only the members that SPOT calls are here.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
  public class OleDbConnection : IDisposable
  {
    internal SqliteConnection m_objConnection = new SqliteConnection();
    private string m_strDataSource = "";

    /// <summary>
    /// Takes a Jet connection string and keeps its Data Source, with '/' for '\'. The database
    /// password is not used.
    /// </summary>
    public string ConnectionString
    {
      set
      {
        DbConnectionStringBuilder objBuilder = new DbConnectionStringBuilder();
        objBuilder.ConnectionString = value;
        m_strDataSource = Convert.ToString(objBuilder["Data Source"]).Replace('\\', '/');
        m_objConnection.ConnectionString = "Data Source=" + m_strDataSource;
      }
    }

    public ConnectionState State
    {
      get { return m_objConnection.State; }
    }

    /// <summary>
    /// Opens the database file, which must already exist, as Jet requires.
    /// </summary>
    public void Open()
    {
      if (!File.Exists(m_strDataSource))
        throw new FileNotFoundException("Could not find file '" + m_strDataSource + "'.");
      m_objConnection.Open();
    }

    public void Close()
    {
      m_objConnection.Close();
    }

    public void Dispose()
    {
      m_objConnection.Dispose();
    }
  }
}
