// Stand-in for the Jet OLE DB provider's data adapter, which Mono lacks: it hands the work on to
// Mono.Data.Sqlite. Only the members that SPOT calls are here.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
  public class OleDbDataAdapter : IDisposable
  {
    internal SqliteDataAdapter m_objAdapter;

    public OleDbDataAdapter()
    {
      m_objAdapter = new SqliteDataAdapter();
    }

    public OleDbDataAdapter(string strSQL, OleDbConnection objConnection)
    {
      m_objAdapter = new SqliteDataAdapter(strSQL, objConnection.m_objConnection);
    }

    public OleDbCommand SelectCommand
    {
      set { m_objAdapter.SelectCommand = value.m_objCommand; }
    }

    public int Fill(DataTable objDataTable)
    {
      return m_objAdapter.Fill(objDataTable);
    }

    public int Update(DataTable objDataTable)
    {
      return m_objAdapter.Update(objDataTable);
    }

    public void Dispose()
    {
      m_objAdapter.Dispose();
    }
  }
}
