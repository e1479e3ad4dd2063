namespace SPOT.Forms
{
  partial class frmSummary
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSummary));
      this.dataGridViewProgressColumn1 = new SPOT.Common.DataGridViewProgressColumn();
      this.panel1 = new System.Windows.Forms.Panel();
      this.lblRegistration = new System.Windows.Forms.Label();
      this.btnToggleCompleted = new System.Windows.Forms.Button();
      this.btnAdd = new System.Windows.Forms.Button();
      this.picLogo = new System.Windows.Forms.PictureBox();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.panelItemList = new System.Windows.Forms.Panel();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
      this.SuspendLayout();
      // 
      // dataGridViewProgressColumn1
      // 
      dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.White;
      this.dataGridViewProgressColumn1.DefaultCellStyle = dataGridViewCellStyle7;
      this.dataGridViewProgressColumn1.HeaderText = "Status";
      this.dataGridViewProgressColumn1.Name = "dataGridViewProgressColumn1";
      this.dataGridViewProgressColumn1.ToolTipText = "Overall Project Status";
      this.dataGridViewProgressColumn1.Width = 223;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.lblRegistration);
      this.panel1.Controls.Add(this.btnToggleCompleted);
      this.panel1.Controls.Add(this.btnAdd);
      this.panel1.Controls.Add(this.picLogo);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(80, 516);
      this.panel1.TabIndex = 0;
      // 
      // lblRegistration
      // 
      this.lblRegistration.ForeColor = System.Drawing.Color.Red;
      this.lblRegistration.Location = new System.Drawing.Point(11, 86);
      this.lblRegistration.Name = "lblRegistration";
      this.lblRegistration.Size = new System.Drawing.Size(60, 80);
      this.lblRegistration.TabIndex = 2;
      this.lblRegistration.Text = "Trial Copy - Register to remove the 3 Project Limitation.";
      this.lblRegistration.Visible = false;
      // 
      // btnToggleCompleted
      // 
      this.btnToggleCompleted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnToggleCompleted.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToggleCompleted.BackgroundImage")));
      this.btnToggleCompleted.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.btnToggleCompleted.FlatAppearance.BorderSize = 0;
      this.btnToggleCompleted.Location = new System.Drawing.Point(20, 396);
      this.btnToggleCompleted.Name = "btnToggleCompleted";
      this.btnToggleCompleted.Size = new System.Drawing.Size(44, 44);
      this.btnToggleCompleted.TabIndex = 0;
      this.btnToggleCompleted.Tag = "";
      this.toolTip1.SetToolTip(this.btnToggleCompleted, "Show Completed Projects");
      this.btnToggleCompleted.UseVisualStyleBackColor = false;
      this.btnToggleCompleted.Click += new System.EventHandler(this.btnToggleCompleted_Click);
      // 
      // btnAdd
      // 
      this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
      this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.btnAdd.FlatAppearance.BorderSize = 0;
      this.btnAdd.Location = new System.Drawing.Point(20, 460);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(44, 44);
      this.btnAdd.TabIndex = 1;
      this.toolTip1.SetToolTip(this.btnAdd, "Add New Project");
      this.btnAdd.UseVisualStyleBackColor = false;
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // picLogo
      // 
      this.picLogo.BackColor = System.Drawing.Color.White;
      this.picLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picLogo.BackgroundImage")));
      this.picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.picLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.picLogo.Location = new System.Drawing.Point(12, 12);
      this.picLogo.Name = "picLogo";
      this.picLogo.Size = new System.Drawing.Size(59, 61);
      this.picLogo.TabIndex = 0;
      this.picLogo.TabStop = false;
      this.toolTip1.SetToolTip(this.picLogo, "About...");
      this.picLogo.Click += new System.EventHandler(this.picLogo_Click);
      // 
      // toolTip1
      // 
      this.toolTip1.IsBalloon = true;
      // 
      // panelItemList
      // 
      this.panelItemList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panelItemList.AutoScroll = true;
      this.panelItemList.BackColor = System.Drawing.Color.White;
      this.panelItemList.Location = new System.Drawing.Point(86, 12);
      this.panelItemList.Name = "panelItemList";
      this.panelItemList.Size = new System.Drawing.Size(652, 492);
      this.panelItemList.TabIndex = 1;
      // 
      // frmSummary
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(235)))));
      this.ClientSize = new System.Drawing.Size(742, 516);
      this.Controls.Add(this.panelItemList);
      this.Controls.Add(this.panel1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(550, 250);
      this.Name = "frmSummary";
      this.Text = "S P O T";
      this.Load += new System.EventHandler(this.frmSummary_Load);
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private SPOT.Common.DataGridViewProgressColumn dataGridViewProgressColumn1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.PictureBox picLogo;
    private System.Windows.Forms.Button btnAdd;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Button btnToggleCompleted;
    private System.Windows.Forms.Label lblRegistration;
    private System.Windows.Forms.Panel panelItemList;
  }
}
