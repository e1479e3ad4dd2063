namespace SPOT.Forms
{
  partial class frmProjectDetails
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.lblTitle = new System.Windows.Forms.Label();
      this.txtTitle = new System.Windows.Forms.TextBox();
      this.dgvTasks = new System.Windows.Forms.DataGridView();
      this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colDueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colStatus = new SPOT.Common.DataGridViewProgressColumn();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).BeginInit();
      this.SuspendLayout();
      // 
      // lblTitle
      // 
      this.lblTitle.Location = new System.Drawing.Point(12, 15);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(40, 20);
      this.lblTitle.Text = "Title";
      // 
      // txtTitle
      // 
      this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtTitle.Location = new System.Drawing.Point(58, 12);
      this.txtTitle.Name = "txtTitle";
      this.txtTitle.Size = new System.Drawing.Size(514, 20);
      this.txtTitle.TabIndex = 0;
      // 
      // dgvTasks
      // 
      this.dgvTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dgvTasks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDescription,
            this.colDueDate,
            this.colStatus});
      this.dgvTasks.Location = new System.Drawing.Point(12, 42);
      this.dgvTasks.Name = "dgvTasks";
      this.dgvTasks.Size = new System.Drawing.Size(560, 270);
      this.dgvTasks.TabIndex = 1;
      // 
      // colDescription
      // 
      this.colDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.colDescription.HeaderText = "Description";
      this.colDescription.Name = "colDescription";
      // 
      // colDueDate
      // 
      this.colDueDate.DefaultCellStyle.Format = "d";
      this.colDueDate.HeaderText = "Due Date";
      this.colDueDate.Name = "colDueDate";
      // 
      // colStatus
      // 
      this.colStatus.HeaderText = "Status";
      this.colStatus.Name = "colStatus";
      this.colStatus.Width = 150;
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(416, 322);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 2;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(497, 322);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 3;
      this.btnCancel.Text = "Cancel";
      // 
      // frmProjectDetails
      // 
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(584, 357);
      this.Controls.Add(this.lblTitle);
      this.Controls.Add(this.txtTitle);
      this.Controls.Add(this.dgvTasks);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.MinimizeBox = false;
      this.Name = "frmProjectDetails";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Project Details";
      this.Load += new System.EventHandler(this.frmProjectDetails_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.TextBox txtTitle;
    private System.Windows.Forms.DataGridView dgvTasks;
    private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
    private System.Windows.Forms.DataGridViewTextBoxColumn colDueDate;
    private SPOT.Common.DataGridViewProgressColumn colStatus;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
  }
}
