namespace SPOT.Common
{
  partial class CustomListDisplay
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.lblTitle = new System.Windows.Forms.Label();
      this.lblDueDate = new System.Windows.Forms.Label();
      this.lblNextDue = new System.Windows.Forms.Label();
      this.pbStatus = new System.Windows.Forms.ProgressBar();
      this.SuspendLayout();
      // 
      // lblTitle
      // 
      this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
      this.lblTitle.Location = new System.Drawing.Point(6, 6);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(380, 18);
      // 
      // lblDueDate
      // 
      this.lblDueDate.Location = new System.Drawing.Point(6, 28);
      this.lblDueDate.Name = "lblDueDate";
      this.lblDueDate.Size = new System.Drawing.Size(120, 16);
      // 
      // lblNextDue
      // 
      this.lblNextDue.Location = new System.Drawing.Point(130, 28);
      this.lblNextDue.Name = "lblNextDue";
      this.lblNextDue.Size = new System.Drawing.Size(256, 16);
      // 
      // pbStatus
      // 
      this.pbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pbStatus.Location = new System.Drawing.Point(400, 14);
      this.pbStatus.Name = "pbStatus";
      this.pbStatus.Size = new System.Drawing.Size(200, 20);
      // 
      // CustomListDisplay
      // 
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.lblTitle);
      this.Controls.Add(this.lblDueDate);
      this.Controls.Add(this.lblNextDue);
      this.Controls.Add(this.pbStatus);
      this.Name = "CustomListDisplay";
      this.Size = new System.Drawing.Size(610, 50);
      this.Click += new System.EventHandler(this.CustomListDisplay_Click);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Label lblDueDate;
    private System.Windows.Forms.Label lblNextDue;
    private System.Windows.Forms.ProgressBar pbStatus;
  }
}
