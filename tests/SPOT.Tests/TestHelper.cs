using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SPOT.Common;
using SPOT.DBTier;
using SPOT.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SPOT.Tests
{
  /// <summary>
  /// Runs each test in a folder of its own with a fresh copy of the database template, and answers
  /// the program's modal dialogs from a timer, as a user would.
  /// </summary>
  public static class TestHelper
  {
    #region NewWorkFolder
    /// <summary>
    /// Makes a new working folder holding only Database\SPOT.dat and changes into it.
    /// </summary>
    public static void NewWorkFolder()
    {
      string strFolder = Path.Combine(Path.GetTempPath(), "SPOT.Tests." + Guid.NewGuid().ToString("N"));

      Directory.CreateDirectory(Path.Combine(strFolder, "Database"));
      File.Copy(
        Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "SPOT.dat"),
        Path.Combine(strFolder, "Database", "SPOT.dat"));
      Environment.CurrentDirectory = strFolder;
    }
    #endregion NewWorkFolder

    #region AddProject
    /// <summary>
    /// Saves a project and its tasks through the data tier. Each task is a pair of values: days
    /// from today to its due date, and its status.
    /// </summary>
    public static void AddProject(string strTitle, params int[] intTasks)
    {
      classDBTierCommon.ValidateDatabase();
      DataTable dtProjectInfo = classDBTierCommon.LoadDataTable(null, "SELECT * FROM tbl_ProjectInfo");
      DataTable dtTaskList = classDBTierCommon.LoadDataTable(null, "SELECT * FROM tbl_TaskList");

      dtProjectInfo.Rows.Add(null, strTitle);
      classDBTierCommon.SaveDataTable(null, "SELECT * FROM tbl_ProjectInfo", ref dtProjectInfo);
      object objProjectID = classDBTierCommon.ExecuteSQLCommandWithReturn(null, "SELECT MAX(ProjectID) FROM tbl_ProjectInfo");

      for (int intTask = 0; intTask < intTasks.Length; intTask += 2)
        dtTaskList.Rows.Add(null, objProjectID, "Task", DateTime.Today.AddDays(intTasks[intTask]), intTasks[intTask + 1]);
      classDBTierCommon.SaveDataTable(null, "SELECT * FROM tbl_TaskList", ref dtTaskList);
    }
    #endregion AddProject

    #region ShowSummary
    /// <summary>
    /// Opens the main window, which loads the summary as at start.
    /// </summary>
    public static frmSummary ShowSummary()
    {
      frmSummary objSummary = new frmSummary();
      objSummary.Show();
      Application.DoEvents();
      return objSummary;
    }
    #endregion ShowSummary

    #region Items
    /// <summary>
    /// The project items that the summary lists, top to bottom.
    /// </summary>
    public static List<CustomListDisplay> Items(frmSummary objSummary)
    {
      List<CustomListDisplay> objItems = new List<CustomListDisplay>();

      foreach (Control objControl in Find<Panel>(objSummary, "panelItemList").Controls)
        objItems.Add((CustomListDisplay)objControl);
      return objItems;
    }
    #endregion Items

    #region Find
    /// <summary>
    /// A control of a form by its designer name.
    /// </summary>
    public static T Find<T>(Control objParent, string strName) where T : Control
    {
      return (T)objParent.Controls.Find(strName, true)[0];
    }
    #endregion Find

    #region Field
    /// <summary>
    /// A private field of an object, such as a form's tooltip or a MessageBox's text.
    /// </summary>
    public static object Field(object objOwner, string strName)
    {
      return objOwner.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objOwner);
    }
    #endregion Field

    #region Click
    /// <summary>
    /// Clicks a control through its own Click event, as the mouse does.
    /// </summary>
    public static void Click(Control objControl)
    {
      typeof(Control)
        .GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
        .Invoke(objControl, new object[] { EventArgs.Empty });
    }
    #endregion Click

    #region Answer
    /// <summary>
    /// Runs objAction, handing each modal dialog that opens meanwhile to the next answer. Once the
    /// answers run out or one fails, dialogs still open are cancelled, so that a test fails instead
    /// of waiting. Returns the number of dialogs that opened.
    /// </summary>
    public static int Answer(Action objAction, params Action<Form>[] objAnswers)
    {
      Queue<Action<Form>> objQueue = new Queue<Action<Form>>(objAnswers);
      List<Form> objAnswered = new List<Form>();
      Timer objTimer = new Timer();
      Exception objFailure = null;

      objTimer.Interval = 100;
      objTimer.Tick += delegate
      {
        foreach (Form objForm in new List<Form>(Application.OpenForms.Cast<Form>()))
        {
          if (!objForm.Modal || !objForm.Visible)
            continue;

          if (!objAnswered.Contains(objForm))
          {
            objAnswered.Add(objForm);
            if (objQueue.Count > 0)
            {
              try
              {
                objQueue.Dequeue()(objForm);
                break;
              }
              catch (Exception objException)
              {
                objFailure = objFailure ?? objException;
              }
            }
          }

          if (objQueue.Count == 0 || objFailure != null)
            objForm.DialogResult = DialogResult.Cancel;
        }
      };
      objTimer.Start();
      try
      {
        objAction();
      }
      finally
      {
        objTimer.Dispose();
      }

      if (objFailure != null)
        throw objFailure;

      return objAnswered.Count;
    }
    #endregion Answer
  }
}
