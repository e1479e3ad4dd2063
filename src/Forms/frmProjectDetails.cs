using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SPOT.Common;
using SPOT.DBTier;

namespace SPOT.Forms
{
  /// <summary>
  /// Edits the title and the tasks of the project whose ID a classListItem in Tag holds. OK saves,
  /// Cancel discards.
  /// </summary>
  public partial class frmProjectDetails : Form
  {
    private const string m_CLASS_NAME = "frmProjectDetails";
    private DataTable m_dtProjectInfo = null;
    private DataTable m_dtTaskList = null;

    public frmProjectDetails()
    {
      InitializeComponent();
    }

    #region frmProjectDetails_Load
    /// <summary>
    /// Loads the project row and its tasks. The grid is filled by hand, each row keeping its task's
    /// DataRow in Tag, since Mono's DataGridView loses the rows that a user adds to a bound grid.
    /// </summary>
    private void frmProjectDetails_Load(object sender, EventArgs e)
    {
      string strProjectID = ((classListItem)this.Tag).Value;

      try
      {
        m_dtProjectInfo = classDBTierCommon.LoadDataTable(
          null, "SELECT * FROM tbl_ProjectInfo WHERE ProjectID = ?", strProjectID);
        m_dtTaskList = classDBTierCommon.LoadDataTable(
          null, "SELECT * FROM tbl_TaskList WHERE ProjectID = ?", strProjectID);

        this.txtTitle.Text = Convert.ToString(m_dtProjectInfo.Rows[0]["Title"]);
        m_dtTaskList.Columns["ProjectID"].DefaultValue = strProjectID;

        foreach (DataRow drTask in m_dtTaskList.Rows)
        {
          this.dgvTasks.Rows[this.dgvTasks.Rows.Add(
            drTask["Description"], drTask["DueDate"], drTask["Status"])].Tag = drTask;
        }
      }
      catch (Exception objException)
      {
        classErrorHandler.ShowError(
          m_CLASS_NAME,
          "frmProjectDetails_Load",
          objException.Message,
          strProjectID);
      }
    }
    #endregion frmProjectDetails_Load

    #region btnOK_Click
    /// <summary>
    /// Copies the title and the grid rows into their tables, new rows as new tasks, deletes the
    /// tasks whose rows are gone, then saves. An entry that does not fit its column, such as a date
    /// that does not parse, keeps the dialog open; SaveDataTable reports its own failures.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      DataRow drTask;
      List<DataRow> objTaskRows = new List<DataRow>();

      try
      {
        this.dgvTasks.EndEdit();
        m_dtProjectInfo.Rows[0]["Title"] = this.txtTitle.Text;

        foreach (DataGridViewRow dgvrTask in this.dgvTasks.Rows)
        {
          if (dgvrTask.IsNewRow)
            continue;

          if (dgvrTask.Tag == null)
          {
            dgvrTask.Tag = m_dtTaskList.NewRow();
            m_dtTaskList.Rows.Add((DataRow)dgvrTask.Tag);
          }

          drTask = (DataRow)dgvrTask.Tag;
          drTask["Description"] = dgvrTask.Cells[this.colDescription.Index].Value ?? DBNull.Value;
          drTask["DueDate"] = dgvrTask.Cells[this.colDueDate.Index].Value ?? DBNull.Value;
          drTask["Status"] = dgvrTask.Cells[this.colStatus.Index].Value ?? DBNull.Value;
          objTaskRows.Add(drTask);
        }

        foreach (DataRow drDeleted in m_dtTaskList.Select())
        {
          if (!objTaskRows.Contains(drDeleted))
            drDeleted.Delete();
        }

        classDBTierCommon.SaveDataTable(null, "SELECT * FROM tbl_ProjectInfo", ref m_dtProjectInfo);
        classDBTierCommon.SaveDataTable(null, "SELECT * FROM tbl_TaskList", ref m_dtTaskList);
      }
      catch (Exception objException)
      {
        this.DialogResult = DialogResult.None;
        classErrorHandler.ShowError(
          m_CLASS_NAME,
          "btnOK_Click",
          objException.Message,
          "");
      }
    }
    #endregion btnOK_Click
  }
}
