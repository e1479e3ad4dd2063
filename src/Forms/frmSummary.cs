/*
 * Shows the project list window. On load it makes sure the database file exists, builds the list,
 * and, when the copy is not registered, limits adding once three projects are listed.
 * RefreshProjectSummary reads every project and its tasks, works out the last due date, the days
 * until the next unfinished task and the average status, then rebuilds the list sorted by due
 * date. The completed-projects toggle is kept in btnToggleCompleted.Tag: null shows all projects,
 * and any other value hides those at 100. Opening a project, either from the list or after adding
 * one, shows the details dialog and then rebuilds the list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using SPOT.Common;
using SPOT.DBTier;

namespace SPOT.Forms
{
  public partial class frmSummary : Form
  {
    private const string m_CLASS_NAME = "frmSummary";

    public frmSummary()
    {
      InitializeComponent();
    }

    private void frmSummary_Load(object sender, EventArgs e)
    {
      frmSplash objSplash = new frmSplash();

      objSplash.Show();
      // Lets the splash screen paint before the blocking database work below.
      Application.DoEvents();

      // Must run before the refresh so that the database file exists when the first connection
      // opens.
      classDBTierCommon.ValidateDatabase();
      this.RefreshProjectSummary();

      classRegistration objClassRegistration = new classRegistration();

      if (!objClassRegistration.IsRegistered())
      {
        lblRegistration.Visible = true;

        // Counts the items shown in the list. The designer sets btnToggleCompleted.Tag to an empty
        // string, not null, so at load completed projects are hidden and are not counted.
        if (panelItemList.Controls.Count >= 3)
        {
          // Detaching the handler makes the button do nothing for the rest of this form's life;
          // only the tooltip explains why.
          this.btnAdd.Click -= btnAdd_Click;
          this.toolTip1.SetToolTip(btnAdd, "Register to be able to Add more Projects");
        }
      }

      objClassRegistration = null;
      objSplash.Close();
      objSplash.Dispose();
      objSplash = null;
    } 

    private void customListDisplay_ItemSelected(object sender, EventArgs e)
    {
      this.ShowProjectDetails(((CustomListDisplay)sender).ID.ToString());
    }

    private void RefreshProjectSummary()
    {
      string strSQL = "";
      CustomListDisplay objCustomListDisplay;
      Control objControl;
      string strProjectID = "-1";
      string strDueDate = "";
      string strNextDue = "0";
      string strStatus = "0";
      int intStatusTotal = 0;
      int intStatus = 0;
      DateTime objTaskDateTime = DateTime.MinValue;
      DateTime objMinDateTime;
      DateTime objMaxDateTime;
      DataTable dtProjectInfo = null;
      DataTable dtTaskList = null;
      OleDbConnection objClassDBTierConnection = null;

      try
      {
        objClassDBTierConnection = classDBTierCommon.CreateDbConnection();

        // The three literal columns only reserve DueDate, NextDue and Status in each row; the loop
        // below overwrites them with computed text.
        strSQL = 
          "SELECT ProjectID, Title, '" + DateTime.Today + "' as DueDate, '0' as NextDue, '0' as Status FROM tbl_ProjectInfo";
        dtProjectInfo = classDBTierCommon.LoadDataTable(objClassDBTierConnection, strSQL);

        foreach (DataRow drProject in dtProjectInfo.Rows)
        {
          strProjectID = Convert.ToInt32(drProject["ProjectID"]).ToString();
          strDueDate = DateTime.Today.ToShortDateString();
          strNextDue = "0";
          strStatus = "0";
          intStatusTotal = 0;
          intStatus = 0;
          // The starting values are the opposite extremes, so the first parsed task date replaces
          // both.
          objMinDateTime = DateTime.MaxValue;
          objMaxDateTime = DateTime.MinValue;

          strSQL = "SELECT * FROM tbl_TaskList WHERE ProjectID = " + strProjectID;
          dtTaskList = classDBTierCommon.LoadDataTable(objClassDBTierConnection, strSQL);

          foreach (DataRow drTask in dtTaskList.Rows)
          {
            intStatus = 0;
            // A status that does not parse adds nothing, but its row still counts in the divisor
            // used for the average.
            if (Int32.TryParse(Convert.ToString(drTask["Status"]), out intStatus))
              intStatusTotal = intStatusTotal + intStatus;

            if (DateTime.TryParse(Convert.ToString(drTask["DueDate"]), out objTaskDateTime))
            {
              // Only unfinished tasks (status below 100) can set the next due date, while any task
              // can set the last due date.
              if (objTaskDateTime < objMinDateTime && intStatus < 100)
                objMinDateTime = objTaskDateTime;

              if (objTaskDateTime > objMaxDateTime)
                objMaxDateTime = objTaskDateTime;
            }
          }

          // Example: tasks due in 3 days (status 40) and in 10 days (status 100) give NextDue "3",
          // Status (40+100)/2 = "70" and a due date 10 days out. With no tasks, both dates fall
          // back to today, so NextDue stays "0" and Status stays "0". Overdue tasks give a
          // negative NextDue.
          if (objMinDateTime == DateTime.MaxValue) objMinDateTime = DateTime.Today;
          if (objMaxDateTime == DateTime.MinValue) objMaxDateTime = DateTime.Today;
          if (objMaxDateTime != DateTime.MinValue) strDueDate = objMaxDateTime.ToShortDateString();
          if (objMinDateTime != DateTime.Today) strNextDue = objMinDateTime.Subtract(DateTime.Today).Days.ToString();
          // Integer division truncates, so statuses 50, 25 and 0 average to 25.
          if (dtTaskList.Rows.Count > 0) strStatus = (intStatusTotal / dtTaskList.Rows.Count).ToString();

          // If the short date fails to parse back, objMaxDateTime becomes DateTime.MinValue and
          // the due date is written as 0001-01-01.
          DateTime.TryParse(strDueDate, out objMaxDateTime);

          // Rewrites the date as yyyy-MM-dd, regardless of culture, so that the text sort on
          // DueDate below orders rows by date.
          strDueDate = objMaxDateTime.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss");
          strDueDate = strDueDate.Substring(0, strDueDate.IndexOf("T"));
          drProject["DueDate"] = strDueDate;
          drProject["NextDue"] = strNextDue;
          drProject["Status"] = strStatus;
          dtTaskList.Dispose();
        }

        // Removes items from the end so the remaining indexes stay valid, and disposes each
        // removed control.
        for (int intControl = this.panelItemList.Controls.Count; intControl > 0; intControl--)
        {
          objControl = this.panelItemList.Controls[intControl - 1];
          this.panelItemList.Controls.RemoveAt(intControl - 1);
          objControl.Dispose();
        }

        int intTop = 0;
        dtProjectInfo.DefaultView.Sort = "DueDate";

        foreach (DataRowView drvProject in dtProjectInfo.DefaultView)
        {
          // A null Tag shows every project; any other Tag skips projects whose average status is
          // exactly 100.
          if (this.btnToggleCompleted.Tag == null || Convert.ToInt32(drvProject["Status"]) != 100)
          {
            objCustomListDisplay = new CustomListDisplay();
            objCustomListDisplay.ID = Convert.ToInt32(drvProject["ProjectID"]);
            objCustomListDisplay.Title = Convert.ToString(drvProject["Title"]);
            objCustomListDisplay.DueDate = Convert.ToString(drvProject["DueDate"]);
            objCustomListDisplay.NextDue = Convert.ToString(drvProject["NextDue"]);
            objCustomListDisplay.Status = Convert.ToInt32(drvProject["Status"]);
            objCustomListDisplay.ItemSelected += new CustomListDisplay.ItemSelectedHandler(customListDisplay_ItemSelected);

            // Stacks each item directly below the previous one, using the running total of item
            // heights.
            objCustomListDisplay.Top = intTop;
            objCustomListDisplay.Width = this.panelItemList.Width;
            objCustomListDisplay.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            this.panelItemList.Controls.Add(objCustomListDisplay);

            intTop = intTop + objCustomListDisplay.Height;
          }
        }
      }
      catch (Exception objException)
      {
        classErrorHandler.ShowError(
          m_CLASS_NAME, 
          "Refresh Project Summary", 
          objException.Message, 
          "");
      }
      finally
      {
        // The single connection opened at the top serves every query in this refresh and is closed
        // only here.
        if (objClassDBTierConnection != null)
        {
          objClassDBTierConnection.Close();
          objClassDBTierConnection.Dispose();
          objClassDBTierConnection = null;
        }

        if (dtProjectInfo != null)
        {
          dtProjectInfo.Dispose();
          dtProjectInfo = null;
        }

        if (dtTaskList != null)
        {
          dtTaskList.Dispose();
          dtTaskList = null;
        }
      }
    }

    private void picLogo_Click(object sender, EventArgs e)
    {
      frmAbout objAbout = new frmAbout();
      objAbout.ShowDialog();
      objAbout.Dispose();
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
      string strProjectID = "";

      if (MessageBox.Show(
        "Are you sure you want to add a new Project?", 
        "Confirm New", 
        MessageBoxButtons.YesNo, 
        MessageBoxIcon.Question) == DialogResult.No)
        return;

      // A result of 0 or -1 (failure) skips opening the details dialog.
      if (classDBTierCommon.ExecuteSQLCommand(
        null, "INSERT INTO tbl_ProjectInfo (Title) VALUES ('New Project')") > 0)
      {
        // Finds the new row as the highest ProjectID titled 'New Project'.
        strProjectID =
          Convert.ToString(classDBTierCommon.ExecuteSQLCommandWithReturn(
            null, "SELECT MAX(ProjectID) FROM tbl_ProjectInfo WHERE Title = 'New Project'"));

        this.ShowProjectDetails(strProjectID);
      }
    }

    /// <summary>
    /// Opens the details dialog modally and always rebuilds the list after it closes, so edits
    /// appear at once.
    /// </summary>
    private void ShowProjectDetails(string strProjectID)
    {
      frmProjectDetails objProjectDetails = new frmProjectDetails();
      objProjectDetails.Tag = new classListItem(strProjectID);
      objProjectDetails.ShowDialog();
      objProjectDetails.Close();
      objProjectDetails.Dispose();
      objProjectDetails = null;
      this.RefreshProjectSummary();
    }

    /// <summary>
    /// The tooltip names what the next click will do: after this click clears Tag, all projects are
    /// shown and the next click hides completed ones.
    /// </summary>
    private void btnToggleCompleted_Click(object sender, EventArgs e)
    {
      if (this.btnToggleCompleted.Tag != null)
      {
        this.btnToggleCompleted.Tag = null;
        this.toolTip1.SetToolTip(btnToggleCompleted, "Hide Completed Projects");
      }
      else
      {
        this.btnToggleCompleted.Tag = true;
        this.toolTip1.SetToolTip(btnToggleCompleted, "Show Completed Projects");
      }

      this.RefreshProjectSummary();
    }
  }
}
