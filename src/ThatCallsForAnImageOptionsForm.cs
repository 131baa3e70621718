/*
 * A dialog that edits the image options kept in its public fields. The caller sets the fields,
 * Load copies them into the controls, and Ok (or Enter, through AcceptButton) copies the controls
 * back before ShowDialog returns. Cancel or Escape leaves the fields as they were, so they must be
 * set before the form loads and read after it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NoahBSOtherEnd
{
    /// <summary>
    /// Options for the image of data: size, dpi, locale, image type and the file to save it in
    /// (an empty name saves nothing).
    /// </summary>
    public class ThatCallsForAnImageOptionsForm : Form
    {
        public int imageheight;
        public int imagewidth;
        public int imagedpi = 96;
        public int imagelocale = 1033;
        public string imagetype = "png";
        public string savefilename = string.Empty;

        private IContainer components;
        private Button OkBtn;
        private Button Cancelbtn;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private NumericUpDown numHeight;
        private NumericUpDown numWidth;
        private NumericUpDown numDpi;
        private NumericUpDown numLocale;
        private ComboBox cbxImageType;
        private TextBox txtSaveFileName;

        public ThatCallsForAnImageOptionsForm()
        {
            InitializeComponent();
        }

        private void ThatCallsForAnImageOptionsForm_Load(object sender, EventArgs e)
        {
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum to Maximum.
            // Minimum stays 0 here, so a negative field, a size above 10000, dpi above 2400 or a
            // locale above 100000 makes Load fail.
            numHeight.Value = imageheight;
            numWidth.Value = imagewidth;
            numDpi.Value = imagedpi;
            numLocale.Value = imagelocale;
            // A value not among png, jpeg, bmp and gif selects no item, and then OkBtn_Click keeps
            // the old imagetype.
            cbxImageType.SelectedItem = imagetype;
            txtSaveFileName.Text = savefilename;
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            imageheight = (int)numHeight.Value;
            imagewidth = (int)numWidth.Value;
            imagedpi = (int)numDpi.Value;
            imagelocale = (int)numLocale.Value;
            // With no item selected, the as-cast gives null and the field keeps its value.
            imagetype = (cbxImageType.SelectedItem as string) ?? imagetype;
            savefilename = txtSaveFileName.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.OkBtn = new Button();
            this.Cancelbtn = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.numHeight = new NumericUpDown();
            this.numWidth = new NumericUpDown();
            this.numDpi = new NumericUpDown();
            this.numLocale = new NumericUpDown();
            this.cbxImageType = new ComboBox();
            this.txtSaveFileName = new TextBox();
            ((ISupportInitialize)(this.numHeight)).BeginInit();
            ((ISupportInitialize)(this.numWidth)).BeginInit();
            ((ISupportInitialize)(this.numDpi)).BeginInit();
            ((ISupportInitialize)(this.numLocale)).BeginInit();
            this.SuspendLayout();
            // 
            // OkBtn
            // 
            this.OkBtn.DialogResult = DialogResult.OK;
            this.OkBtn.Location = new Point(216, 186);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new Size(75, 23);
            this.OkBtn.TabIndex = 6;
            this.OkBtn.Text = "Ok";
            this.OkBtn.UseVisualStyleBackColor = true;
            this.OkBtn.Click += new EventHandler(this.OkBtn_Click);
            // 
            // Cancelbtn
            // 
            this.Cancelbtn.DialogResult = DialogResult.Cancel;
            this.Cancelbtn.Location = new Point(297, 186);
            this.Cancelbtn.Name = "Cancelbtn";
            this.Cancelbtn.Size = new Size(75, 23);
            this.Cancelbtn.TabIndex = 7;
            this.Cancelbtn.Text = "Cancel";
            this.Cancelbtn.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Height";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Text = "Width";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Text = "Dpi";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Text = "Locale";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 127);
            this.label5.Name = "label5";
            this.label5.Text = "Image type";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 155);
            this.label6.Name = "label6";
            this.label6.Text = "Save as";
            // 
            // numHeight
            // 
            this.numHeight.Location = new Point(100, 12);
            this.numHeight.Maximum = 10000;
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new Size(120, 20);
            this.numHeight.TabIndex = 0;
            // 
            // numWidth
            // 
            this.numWidth.Location = new Point(100, 40);
            this.numWidth.Maximum = 10000;
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new Size(120, 20);
            this.numWidth.TabIndex = 1;
            // 
            // numDpi
            // 
            this.numDpi.Location = new Point(100, 68);
            this.numDpi.Maximum = 2400;
            this.numDpi.Name = "numDpi";
            this.numDpi.Size = new Size(120, 20);
            this.numDpi.TabIndex = 2;
            // 
            // numLocale
            // 
            this.numLocale.Location = new Point(100, 96);
            this.numLocale.Maximum = 100000;
            this.numLocale.Name = "numLocale";
            this.numLocale.Size = new Size(120, 20);
            this.numLocale.TabIndex = 3;
            // 
            // cbxImageType
            // 
            this.cbxImageType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxImageType.Items.AddRange(new object[] { "png", "jpeg", "bmp", "gif" });
            this.cbxImageType.Location = new Point(100, 124);
            this.cbxImageType.Name = "cbxImageType";
            this.cbxImageType.Size = new Size(120, 21);
            this.cbxImageType.TabIndex = 4;
            // 
            // txtSaveFileName
            // 
            this.txtSaveFileName.Location = new Point(100, 152);
            this.txtSaveFileName.Name = "txtSaveFileName";
            this.txtSaveFileName.Size = new Size(272, 20);
            this.txtSaveFileName.TabIndex = 5;
            // 
            // ThatCallsForAnImageOptionsForm
            // 
            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Cancelbtn;
            this.ClientSize = new Size(384, 221);
            this.Controls.Add(this.txtSaveFileName);
            this.Controls.Add(this.cbxImageType);
            this.Controls.Add(this.numLocale);
            this.Controls.Add(this.numDpi);
            this.Controls.Add(this.numWidth);
            this.Controls.Add(this.numHeight);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Cancelbtn);
            this.Controls.Add(this.OkBtn);
            this.Name = "ThatCallsForAnImageOptionsForm";
            this.Text = "This calls for an image";
            this.Load += new EventHandler(this.ThatCallsForAnImageOptionsForm_Load);
            ((ISupportInitialize)(this.numHeight)).EndInit();
            ((ISupportInitialize)(this.numWidth)).EndInit();
            ((ISupportInitialize)(this.numDpi)).EndInit();
            ((ISupportInitialize)(this.numLocale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
