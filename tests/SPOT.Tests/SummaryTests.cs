/*
 * Tests of the main summary window. The constructor gives each test a fresh working folder. Tests
 * seed projects through TestHelper.AddProject, open the form with ShowSummary and read the listed
 * items back from its item panel. Button clicks run inside TestHelper.Answer, which answers any
 * modal dialog that opens and returns how many opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SPOT.Common;
using SPOT.Forms;
using Xunit;

namespace SPOT.Tests
{
  /// <summary>
  /// The main window: start, project summary, completed toggle, About and the trial limit.
  /// </summary>
  public class SummaryTests
  {
    /// <summary>
    /// Each test starts in a new folder holding only the template, so no earlier test's database or
    /// projects carry over.
    /// </summary>
    public SummaryTests()
    {
      TestHelper.NewWorkFolder();
    }

    [Fact]
    public void StartCreatesTheDatabaseFromTheTemplate()
    {
      // This holds only because the constructor made a new folder, where no database exists yet.
      Assert.False(File.Exists("Database/SPOT.mdb"));

      using (frmSummary objSummary = TestHelper.ShowSummary())
      {
        Assert.True(File.Exists("Database/SPOT.mdb"));
        Assert.Equal("S P O T", objSummary.Text);
        Assert.Empty(TestHelper.Items(objSummary));
      }
    }

    [Fact]
    public void SummaryShowsDueDatesNextDueAndStatusInDueDateOrderAndTogglesCompleted()
    {
      // The ints after the title are pairs of days from today and status, so "Later" has tasks due
      // in 10, 5 and 3 days with statuses 50, 0 and 100. "Done" has only status-100 tasks, and
      // "Empty" has none.
      TestHelper.AddProject("Later", 10, 50, 5, 0, 3, 100);
      TestHelper.AddProject("Done", 3, 100, 2, 100);
      TestHelper.AddProject("Soon", 1, 20);
      TestHelper.AddProject("Empty");

      using (frmSummary objSummary = TestHelper.ShowSummary())
      {
        List<CustomListDisplay> objItems = TestHelper.Items(objSummary);
        // "Done" is hidden while completed projects are hidden. "Empty" lists first because its
        // due date is today.
        Assert.Equal(
          new[] { "Empty", "Soon", "Later" },
          objItems.ConvertAll(objItem => objItem.Title).ToArray());
        Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), objItems[0].DueDate);
        Assert.Equal("0", objItems[0].NextDue);
        Assert.Equal(0, objItems[0].Status);
        Assert.Equal(DateTime.Today.AddDays(10).ToString("yyyy-MM-dd"), objItems[2].DueDate);
        // The finished task due in 3 days is passed over for the next due one.
        Assert.Equal("5", objItems[2].NextDue);
        Assert.Equal(50, objItems[2].Status);

        Button btnToggleCompleted = TestHelper.Find<Button>(objSummary, "btnToggleCompleted");
        // Showing completed projects slots "Done" (due in 3 days) between "Soon" (1 day) and
        // "Later" (10 days).
        btnToggleCompleted.PerformClick();
        objItems = TestHelper.Items(objSummary);
        Assert.Equal(
          new[] { "Empty", "Soon", "Done", "Later" },
          objItems.ConvertAll(objItem => objItem.Title).ToArray());
        Assert.Equal(100, objItems[2].Status);
        Assert.Equal("Hide Completed Projects", ((ToolTip)TestHelper.Field(objSummary, "toolTip1")).GetToolTip(btnToggleCompleted));

        btnToggleCompleted.PerformClick();
        Assert.Equal(3, TestHelper.Items(objSummary).Count);
      }
    }

    [Fact]
    public void LogoOpensAboutAndOkClosesIt()
    {
      string strAboutText = null;

      using (frmSummary objSummary = TestHelper.ShowSummary())
      {
        // A count of 1 means the About box was the only dialog. Its label is read inside the
        // answer, before OK closes it.
        Assert.Equal(1, TestHelper.Answer(
          () => TestHelper.Click(TestHelper.Find<PictureBox>(objSummary, "picLogo")),
          objForm =>
          {
            strAboutText = TestHelper.Find<Label>(objForm, "lblProduct").Text;
            TestHelper.Find<Button>(objForm, "btnOK").PerformClick();
          }));
      }

      Assert.Equal("SPOT", strAboutText);
    }

    [Fact]
    public void TrialAddsUpToThreeProjectsThenAddDoesNothing()
    {
      TestHelper.AddProject("One");
      TestHelper.AddProject("Two");

      using (frmSummary objSummary = TestHelper.ShowSummary())
      {
        Assert.True(TestHelper.Find<Label>(objSummary, "lblRegistration").Visible);
        // Two dialogs open in turn: the first is answered Yes and the second Cancel, and the
        // project count goes from 2 to 3.
        Assert.Equal(2, TestHelper.Answer(
          () => TestHelper.Find<Button>(objSummary, "btnAdd").PerformClick(),
          objForm => objForm.DialogResult = DialogResult.Yes,
          objForm => objForm.DialogResult = DialogResult.Cancel));
        Assert.Equal(3, TestHelper.Items(objSummary).Count);
      }

      using (frmSummary objSummary = TestHelper.ShowSummary())
      {
        Button btnAdd = TestHelper.Find<Button>(objSummary, "btnAdd");
        // With three projects saved, Add opens no dialog, so the Yes answer is never used.
        Assert.Equal(0, TestHelper.Answer(() => btnAdd.PerformClick(), objForm => objForm.DialogResult = DialogResult.Yes));
        Assert.Equal(3, TestHelper.Items(objSummary).Count);
        Assert.Equal(
          "Register to be able to Add more Projects",
          ((ToolTip)TestHelper.Field(objSummary, "toolTip1")).GetToolTip(btnAdd));
      }
    }
  }
}
