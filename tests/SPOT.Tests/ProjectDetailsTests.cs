/*
 * Drives the summary window and the details dialog through TestHelper. It covers adding a project
 * after a Yes or No prompt, Cancel keeping the title the project was created with, and OK saving a
 * changed title plus a changed, a removed and an added task to the database and the summary item.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SPOT.Common;
using SPOT.DBTier;
using SPOT.Forms;
using Xunit;

namespace SPOT.Tests
{
  /// <summary>
  /// Adding a project and editing its details.
  /// </summary>
  public class ProjectDetailsTests
  {
    public ProjectDetailsTests()
    {
      TestHelper.NewWorkFolder();
    }

    [Fact]
    public void AddAnsweredYesOpensTheNewProjectAndNoAddsNothing()
    {
      string strTitle = null;

      using (frmSummary objSummary = TestHelper.ShowSummary())
      {
        Button btnAdd = TestHelper.Find<Button>(objSummary, "btnAdd");
        // No at the add prompt is the only dialog, and the list stays empty.
        Assert.Equal(1, TestHelper.Answer(() => btnAdd.PerformClick(), objForm => objForm.DialogResult = DialogResult.No));
        Assert.Empty(TestHelper.Items(objSummary));

        // Cancel in the details discards the edited title.
        Assert.Equal(2, TestHelper.Answer(
          () => btnAdd.PerformClick(),
          objForm => objForm.DialogResult = DialogResult.Yes,
          objForm =>
          {
            TextBox txtTitle = TestHelper.Find<TextBox>(objForm, "txtTitle");
            strTitle = txtTitle.Text;
            txtTitle.Text = "Discarded";
            TestHelper.Find<Button>(objForm, "btnCancel").PerformClick();
          }));
        // Cancel skips btnOK_Click, so the edited title is never saved.
        Assert.Equal("New Project", strTitle);
        Assert.Equal("New Project", TestHelper.Items(objSummary)[0].Title);
      }
    }

    [Fact]
    public void EditsSavedInTheDetailsReachTheDatabaseAndTheSummary()
    {
      TestHelper.AddProject("Draft", 4, 10, 8, 30);

      using (frmSummary objSummary = TestHelper.ShowSummary())
      {
        // CustomListDisplay routes each child control's Click to ItemSelected, so clicking the
        // title label opens the details.
        Label lblTitle = TestHelper.Find<Label>(TestHelper.Items(objSummary)[0], "lblTitle");
        Assert.Equal(1, TestHelper.Answer(
          () => TestHelper.Click(lblTitle),
          objForm =>
          {
            DataGridView dgvTasks = TestHelper.Find<DataGridView>(objForm, "dgvTasks");
            TestHelper.Find<TextBox>(objForm, "txtTitle").Text = "Final";
            dgvTasks.Rows[0].Cells["colStatus"].Value = "100";
            // btnOK_Click does not collect the removed row's DataRow, so it deletes that task. The
            // added row has no Tag, so it becomes a new task.
            dgvTasks.Rows.RemoveAt(1);
            dgvTasks.Rows.Add("Review", DateTime.Today.AddDays(2).ToShortDateString(), "40");
            TestHelper.Find<Button>(objForm, "btnOK").PerformClick();
          }));

        CustomListDisplay objItem = TestHelper.Items(objSummary)[0];
        Assert.Equal("Final", objItem.Title);
        // The two remaining tasks stand at 100 and 40, and the new one is due in two days.
        Assert.Equal(70, objItem.Status);
        Assert.Equal("2", objItem.NextDue);
        Assert.Equal(DateTime.Today.AddDays(4).ToString("yyyy-MM-dd"), objItem.DueDate);
      }

      DataTable dtTaskList = classDBTierCommon.LoadDataTable(null, "SELECT Description, Status FROM tbl_TaskList ORDER BY Status");
      Assert.Equal(2, dtTaskList.Rows.Count);
      Assert.Equal("Review", dtTaskList.Rows[0]["Description"]);
      // Ordered by Status, Review at 40 comes first, and the status typed as text is stored as an
      // integer.
      Assert.Equal(100L, dtTaskList.Rows[1]["Status"]);
    }
  }
}
