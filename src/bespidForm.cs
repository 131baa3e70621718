/*
 * A dialog that asks for one BESPID. When it is shown with ShowDialog, Ok or Enter gives
 * DialogResult OK and Cancel or Escape gives Cancel. Bestext then returns the typed text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NoahBSOtherEnd
{
    /// <summary>
    /// Asks for one BESPID.
    /// </summary>
    public class bespidForm : Form
    {
        private IContainer components;
        private Button OkBtn;
        private Button Cancelbtn;
        private Label label1;
        private TextBox textBox1;

        public bespidForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The BESPID typed in
        /// </summary>
        public string Bestext
        {
            // Reads the box as typed, untrimmed and possibly empty, whichever button closed the
            // dialog.
            get { return textBox1.Text; }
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
            this.textBox1 = new TextBox();
            this.SuspendLayout();
            // 
            // OkBtn
            // 
            this.OkBtn.DialogResult = DialogResult.OK;
            this.OkBtn.Location = new Point(216, 55);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new Size(75, 23);
            this.OkBtn.TabIndex = 1;
            this.OkBtn.Text = "Ok";
            this.OkBtn.UseVisualStyleBackColor = true;
            // 
            // Cancelbtn
            // 
            this.Cancelbtn.DialogResult = DialogResult.Cancel;
            this.Cancelbtn.Location = new Point(297, 55);
            this.Cancelbtn.Name = "Cancelbtn";
            this.Cancelbtn.Size = new Size(75, 23);
            this.Cancelbtn.TabIndex = 2;
            this.Cancelbtn.Text = "Cancel";
            this.Cancelbtn.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(44, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "BESPID";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(100, 16);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(272, 20);
            this.textBox1.TabIndex = 0;
            // 
            // bespidForm
            // 
            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Cancelbtn;
            this.ClientSize = new Size(384, 90);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Cancelbtn);
            this.Controls.Add(this.OkBtn);
            this.Name = "bespidForm";
            this.Text = "BESPID";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
