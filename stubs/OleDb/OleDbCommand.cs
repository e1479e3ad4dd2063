// Stand-in for the Jet OLE DB provider's command, which Mono lacks: it hands the work on to
// Mono.Data.Sqlite. Only the members that SPOT calls are here.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
  public class OleDbCommand : IDisposable
  {
    internal SqliteCommand m_objCommand = new SqliteCommand();

    public int CommandTimeout
    {
      set { m_objCommand.CommandTimeout = value; }
    }

    public OleDbConnection Connection
    {
      set { m_objCommand.Connection = value.m_objConnection; }
    }

    public CommandType CommandType
    {
      set { m_objCommand.CommandType = value; }
    }

    public string CommandText
    {
      set { m_objCommand.CommandText = value; }
    }

    /// <summary>
    /// The values for the command's '?' placeholders, in their order.
    /// </summary>
    public SqliteParameterCollection Parameters
    {
      get { return m_objCommand.Parameters; }
    }

    public int ExecuteNonQuery()
    {
      return m_objCommand.ExecuteNonQuery();
    }

    public object ExecuteScalar()
    {
      return m_objCommand.ExecuteScalar();
    }

    public void Dispose()
    {
      m_objCommand.Dispose();
    }
  }
}
