/*
 * A dialog that asks for a patient's old and new BESPID. When it is shown with ShowDialog, Ok or
 * Enter gives DialogResult OK and Cancel or Escape gives Cancel. It has no properties, so callers
 * read the values from the public textBox1 (old) and textBox2 (new).
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NoahBSOtherEnd
{
    /// <summary>
    /// Asks for the old and the new BESPID of a patient.
    /// </summary>
    public class PatientUpdate : Form
    {
        private IContainer components;
        private Button OkBtn;
        private Button Cancelbtn;
        private Label label1;
        private Label label2;

        /// <summary>
        /// Old BESPID
        /// </summary>
        public TextBox textBox1;

        /// <summary>
        /// New BESPID
        /// </summary>
        public TextBox textBox2;

        public PatientUpdate()
        {
            InitializeComponent();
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
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.SuspendLayout();
            // 
            // OkBtn
            // 
            this.OkBtn.DialogResult = DialogResult.OK;
            this.OkBtn.Location = new Point(216, 84);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new Size(75, 23);
            this.OkBtn.TabIndex = 2;
            this.OkBtn.Text = "Ok";
            this.OkBtn.UseVisualStyleBackColor = true;
            // 
            // Cancelbtn
            // 
            this.Cancelbtn.DialogResult = DialogResult.Cancel;
            this.Cancelbtn.Location = new Point(297, 84);
            this.Cancelbtn.Name = "Cancelbtn";
            this.Cancelbtn.Size = new Size(75, 23);
            this.Cancelbtn.TabIndex = 3;
            this.Cancelbtn.Text = "Cancel";
            this.Cancelbtn.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(62, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Old BESPID";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(68, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "New BESPID";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(100, 16);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(272, 20);
            this.textBox1.TabIndex = 0;
            // 
            // textBox2
            // 
            this.textBox2.Location = new Point(100, 45);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(272, 20);
            this.textBox2.TabIndex = 1;
            // 
            // PatientUpdate
            // 
            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Cancelbtn;
            this.ClientSize = new Size(384, 119);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Cancelbtn);
            this.Controls.Add(this.OkBtn);
            this.Name = "PatientUpdate";
            this.Text = "Patient Update";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
