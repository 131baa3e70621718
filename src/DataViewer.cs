/*
 * A read-only window that shows one block of text: a caller creates it, passes the text to
 * ShowText and shows the form. The text box fills the window and scrolls both ways.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NoahBSOtherEnd
{
    /// <summary>
    /// Shows the data of a row, read-only.
    /// </summary>
    public class DataViewer : Form
    {
        private IContainer components;
        private TextBox textBox1;

        public DataViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces any text shown before.
        /// </summary>
        public void ShowText(string text)
        {
            textBox1.Text = text;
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
            this.textBox1 = new TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Dock = DockStyle.Fill;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = ScrollBars.Both;
            this.textBox1.TabIndex = 0;
            // 
            // DataViewer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.textBox1);
            this.Name = "DataViewer";
            this.Text = "Data";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
