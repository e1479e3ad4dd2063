// Stand-in for the Jet OLE DB provider's command builder, which Mono lacks: it hands the work on
// to Mono.Data.Sqlite, which gives the adapter its insert, update and delete commands.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
  public class OleDbCommandBuilder : IDisposable
  {
    private SqliteCommandBuilder m_objBuilder;

    public OleDbCommandBuilder(OleDbDataAdapter objAdapter)
    {
      m_objBuilder = new SqliteCommandBuilder(objAdapter.m_objAdapter);
    }

    public void Dispose()
    {
      m_objBuilder.Dispose();
    }
  }
}
