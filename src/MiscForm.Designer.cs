namespace NoahBSOtherEnd {
  partial class MiscForm {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.lstJobIds = new System.Windows.Forms.ListBox();
      this.btnCancelJob = new System.Windows.Forms.Button();
      this.checkBox1 = new System.Windows.Forms.CheckBox();
      this.cbxWsiLevelRequest = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.txtWillWsiLevel = new System.Windows.Forms.TextBox();
      this.btnDoRequestWsiLevel = new System.Windows.Forms.Button();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.btnStatusJob = new System.Windows.Forms.Button();
      this.btnResendJob = new System.Windows.Forms.Button();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // lstJobIds
      // 
      this.lstJobIds.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lstJobIds.FormattingEnabled = true;
      this.lstJobIds.Location = new System.Drawing.Point(12, 25);
      this.lstJobIds.Name = "lstJobIds";
      this.lstJobIds.Size = new System.Drawing.Size(120, 108);
      this.lstJobIds.TabIndex = 0;
      // 
      // btnCancelJob
      // 
      this.btnCancelJob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancelJob.Location = new System.Drawing.Point(138, 25);
      this.btnCancelJob.Name = "btnCancelJob";
      this.btnCancelJob.Size = new System.Drawing.Size(75, 23);
      this.btnCancelJob.TabIndex = 1;
      this.btnCancelJob.Text = "Cancel job";
      this.btnCancelJob.UseVisualStyleBackColor = true;
      this.btnCancelJob.Click += new System.EventHandler(this.btnCancelJob_Click);
      // 
      // checkBox1
      // 
      this.checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.checkBox1.AutoSize = true;
      this.checkBox1.Location = new System.Drawing.Point(12, 153);
      this.checkBox1.Name = "checkBox1";
      this.checkBox1.Size = new System.Drawing.Size(97, 17);
      this.checkBox1.TabIndex = 2;
      this.checkBox1.Text = "HaltTransmitter";
      this.checkBox1.UseVisualStyleBackColor = true;
      this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
      // 
      // cbxWsiLevelRequest
      // 
      this.cbxWsiLevelRequest.FormattingEnabled = true;
      this.cbxWsiLevelRequest.Location = new System.Drawing.Point(59, 23);
      this.cbxWsiLevelRequest.Name = "cbxWsiLevelRequest";
      this.cbxWsiLevelRequest.Size = new System.Drawing.Size(47, 21);
      this.cbxWsiLevelRequest.TabIndex = 4;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(6, 26);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(47, 13);
      this.label2.TabIndex = 5;
      this.label2.Text = "Request";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(10, 56);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(24, 13);
      this.label3.TabIndex = 6;
      this.label3.Text = "Will";
      // 
      // txtWillWsiLevel
      // 
      this.txtWillWsiLevel.Location = new System.Drawing.Point(59, 53);
      this.txtWillWsiLevel.Name = "txtWillWsiLevel";
      this.txtWillWsiLevel.ReadOnly = true;
      this.txtWillWsiLevel.Size = new System.Drawing.Size(47, 20);
      this.txtWillWsiLevel.TabIndex = 7;
      // 
      // btnDoRequestWsiLevel
      // 
      this.btnDoRequestWsiLevel.Location = new System.Drawing.Point(112, 23);
      this.btnDoRequestWsiLevel.Name = "btnDoRequestWsiLevel";
      this.btnDoRequestWsiLevel.Size = new System.Drawing.Size(75, 23);
      this.btnDoRequestWsiLevel.TabIndex = 8;
      this.btnDoRequestWsiLevel.Text = "Request It";
      this.btnDoRequestWsiLevel.UseVisualStyleBackColor = true;
      this.btnDoRequestWsiLevel.Click += new System.EventHandler(this.btnDoRequestWsiLevel_Click);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.btnDoRequestWsiLevel);
      this.groupBox1.Controls.Add(this.cbxWsiLevelRequest);
      this.groupBox1.Controls.Add(this.txtWillWsiLevel);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Location = new System.Drawing.Point(13, 235);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(200, 100);
      this.groupBox1.TabIndex = 9;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "WSI Conformance Level";
      // 
      // btnStatusJob
      // 
      this.btnStatusJob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnStatusJob.Location = new System.Drawing.Point(138, 83);
      this.btnStatusJob.Name = "btnStatusJob";
      this.btnStatusJob.Size = new System.Drawing.Size(75, 23);
      this.btnStatusJob.TabIndex = 10;
      this.btnStatusJob.Text = "Status ";
      this.btnStatusJob.UseVisualStyleBackColor = true;
      this.btnStatusJob.Click += new System.EventHandler(this.btnStatusJob_Click);
      // 
      // btnResendJob
      // 
      this.btnResendJob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnResendJob.Location = new System.Drawing.Point(138, 54);
      this.btnResendJob.Name = "btnResendJob";
      this.btnResendJob.Size = new System.Drawing.Size(75, 23);
      this.btnResendJob.TabIndex = 11;
      this.btnResendJob.Text = "Resend job";
      this.btnResendJob.UseVisualStyleBackColor = true;
      this.btnResendJob.Click += new System.EventHandler(this.btnResendJob_Click);
      // 
      // MiscForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(282, 347);
      this.Controls.Add(this.btnResendJob);
      this.Controls.Add(this.btnStatusJob);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.checkBox1);
      this.Controls.Add(this.btnCancelJob);
      this.Controls.Add(this.lstJobIds);
      this.Name = "MiscForm";
      this.Text = "MiscForm";
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private System.Windows.Forms.ListBox lstJobIds;
    private System.Windows.Forms.Button btnCancelJob;
    private System.Windows.Forms.CheckBox checkBox1;
    private System.Windows.Forms.ComboBox cbxWsiLevelRequest;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox txtWillWsiLevel;
    private System.Windows.Forms.Button btnDoRequestWsiLevel;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button btnStatusJob;
    private System.Windows.Forms.Button btnResendJob;
  }
}
