using System;
using System.Windows.Forms;

namespace SPOT.Common
{
  /// <summary>
  /// One project in the summary list: its title, due date, days to the next due task and its
  /// status as a bar. A click anywhere on it raises ItemSelected.
  /// </summary>
  public partial class CustomListDisplay : UserControl
  {
    public delegate void ItemSelectedHandler(object sender, EventArgs e);
    public event ItemSelectedHandler ItemSelected;

    private int m_intID = -1;
    private string m_strDueDate = "";
    private string m_strNextDue = "";

    public CustomListDisplay()
    {
      InitializeComponent();

      foreach (Control objControl in this.Controls)
        objControl.Click += new EventHandler(CustomListDisplay_Click);
    }

    public int ID
    {
      get { return m_intID; }
      set { m_intID = value; }
    }

    public string Title
    {
      get { return this.lblTitle.Text; }
      set { this.lblTitle.Text = value; }
    }

    public string DueDate
    {
      get { return m_strDueDate; }
      set
      {
        m_strDueDate = value;
        this.lblDueDate.Text = "Due " + value;
      }
    }

    public string NextDue
    {
      get { return m_strNextDue; }
      set
      {
        m_strNextDue = value;
        this.lblNextDue.Text = "Next task due in " + value + " days";
      }
    }

    public int Status
    {
      get { return this.pbStatus.Value; }
      set { this.pbStatus.Value = value; }
    }

    #region CustomListDisplay_Click
    /// <summary>
    /// Raises ItemSelected for a click on the item or on any of its parts.
    /// </summary>
    private void CustomListDisplay_Click(object sender, EventArgs e)
    {
      if (ItemSelected != null)
        ItemSelected(this, e);
    }
    #endregion CustomListDisplay_Click
  }
}
