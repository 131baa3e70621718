/*
 * Collects three strings for an export: a user id, a location and XML text that is typed in or
 * loaded from a file. The browse button reads a chosen file whole into the rich text box. OK
 * copies the three boxes into the public fields and closes, and the form returns OK through the
 * button's DialogResult. Callers read the fields after the dialog ends; Cancel leaves them
 * unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NoahBSOtherEnd
{
    /// <summary>
    /// Demo UI for exporting
    /// </summary>
    public class ExportForm : Form
    {
        /// <summary>
        /// Business user id
        /// </summary>
        public string _BsUserid;
        
        /// <summary>
        /// Noah Location
        /// </summary>
        public string _Noahlocation;
        
        /// <summary>
        /// XmlData to export from BS
        /// </summary>
        public string _XmlData;

        /// <summary>
        /// Owns the three tooltips, so Dispose releases them along with the form.
        /// </summary>
        private IContainer components;
        private Button OkBtn;
        private Button Cancelbtn;
        private Label label1;
        private Label label2;
        private Label Xmldata;
        private TextBox textBox2;
        private ToolTip toolTipbus;
        private ToolTip toolTipNoahLoaction;
        private ToolTip toolTipXmlData;
        private Button Browsebnt;
        private OpenFileDialog openFileDialog1;
        public TextBox textBox3;
        private RichTextBox textBox1;

        /// <summary>
        /// Form initializer
        /// </summary>
        public ExportForm()
        {
            InitializeComponent();
            //Hints:
            toolTipXmlData.SetToolTip(textBox1, "Type in the data to export in XML format according to the schema file");
            toolTipbus.SetToolTip(textBox2, "Put in the Business system user id - note in demoversion 0.1 use 8, for ABC user");
            toolTipNoahLoaction.SetToolTip(textBox3, "Which Noah location to send the export is not used yet!");
        }
        
        /// <summary>
        /// Browsing to the Xml file to export
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Browsebnt_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            // FilterIndex is 1-based, so 2 preselects "All files" rather than the xml filter.
            openFileDialog1.FilterIndex = 2;
            // Restores the process's current directory after the dialog closes.
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Both streams are disposed even if reading fails; any exception, including
                    // one from OpenFile, is shown in a message box and leaves textBox1 as it was.
                    using (System.IO.Stream stream = openFileDialog1.OpenFile())
                    {
                        using (var reader = new System.IO.StreamReader(stream))
                        {
                            textBox1.Text = reader.ReadToEnd();
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Closing the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            // The fields are filled only here, so Cancel or the window's close box leaves them at
            // their previous values.
            _BsUserid=textBox2.Text;
            _Noahlocation=textBox3.Text;
            _XmlData=textBox1.Text;

            // Because the form's AcceptButton is OkBtn, pressing Enter also runs this handler, and
            // the button's DialogResult of OK becomes the dialog's result.
            Close();
        }

        /// <summary>
        /// Closing on Cancel relies on the button's DialogResult of Cancel and the form's
        /// CancelButton, so Escape also works.
        /// </summary>
        private void Cancelbtn_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Warns that the business user id is about to be changed from the default value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Text_Changed_BSUSer(object sender, EventArgs e)
        {
            // TextChanged fires on every edit, so each typed character raises this warning; the
            // designer sets the initial Text before attaching the handler, so the form opens
            // without it.
            MessageBox.Show(this, "It is not recommended that you change the Bussiness user id in this prototype version!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
            this.components = new Container();
            this.OkBtn = new Button();
            this.Cancelbtn = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.Xmldata = new Label();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.toolTipbus = new ToolTip(this.components);
            this.toolTipNoahLoaction = new ToolTip(this.components);
            this.toolTipXmlData = new ToolTip(this.components);
            this.Browsebnt = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.textBox1 = new RichTextBox();
            this.SuspendLayout();
            // 
            // OkBtn
            // 
            this.OkBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.OkBtn.DialogResult = DialogResult.OK;
            this.OkBtn.Location = new Point(391, 373);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new Size(75, 23);
            this.OkBtn.TabIndex = 0;
            this.OkBtn.Text = "Ok";
            this.OkBtn.UseVisualStyleBackColor = true;
            this.OkBtn.Click += new EventHandler(this.OkBtn_Click);
            // 
            // Cancelbtn
            // 
            this.Cancelbtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Cancelbtn.DialogResult = DialogResult.Cancel;
            this.Cancelbtn.Location = new Point(472, 373);
            this.Cancelbtn.Name = "Cancelbtn";
            this.Cancelbtn.Size = new Size(75, 23);
            this.Cancelbtn.TabIndex = 1;
            this.Cancelbtn.Text = "Cancel";
            this.Cancelbtn.UseVisualStyleBackColor = true;
            this.Cancelbtn.Click += new EventHandler(this.Cancelbtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(23, 35);
            this.label1.Name = "label1";
            this.label1.Size = new Size(86, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Business User Id";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(23, 78);
            this.label2.Name = "label2";
            this.label2.Size = new Size(80, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Noah Location:";
            // 
            // Xmldata
            // 
            this.Xmldata.AutoSize = true;
            this.Xmldata.Location = new Point(23, 136);
            this.Xmldata.Name = "Xmldata";
            this.Xmldata.Size = new Size(51, 13);
            this.Xmldata.TabIndex = 4;
            this.Xmldata.Text = "Xml data:";
            // 
            // textBox2
            // 
            this.textBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox2.Location = new Point(126, 32);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(421, 20);
            this.textBox2.TabIndex = 6;
            this.textBox2.Text = "ABC";
            this.textBox2.TextChanged += new EventHandler(this.Text_Changed_BSUSer);
            // 
            // textBox3
            // 
            this.textBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox3.Location = new Point(126, 75);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(421, 20);
            this.textBox3.TabIndex = 7;
            // 
            // toolTipbus
            // 
            this.toolTipbus.ToolTipIcon = ToolTipIcon.Info;
            this.toolTipbus.ToolTipTitle = "Business User Id";
            // 
            // toolTipNoahLoaction
            // 
            this.toolTipNoahLoaction.ToolTipTitle = "Noah Location";
            // 
            // toolTipXmlData
            // 
            this.toolTipXmlData.ToolTipTitle = "Data to Exprot";
            // 
            // Browsebnt
            // 
            this.Browsebnt.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Browsebnt.Location = new Point(554, 136);
            this.Browsebnt.Name = "Browsebnt";
            this.Browsebnt.Size = new Size(75, 23);
            this.Browsebnt.TabIndex = 8;
            this.Browsebnt.Text = "browse...";
            this.Browsebnt.UseVisualStyleBackColor = true;
            this.Browsebnt.Click += new EventHandler(this.Browsebnt_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(126, 133);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(421, 194);
            this.textBox1.TabIndex = 9;
            this.textBox1.Text = "";
            // 
            // ExportForm
            // 
            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Cancelbtn;
            this.ClientSize = new Size(641, 408);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.Browsebnt);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.Xmldata);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Cancelbtn);
            this.Controls.Add(this.OkBtn);
            this.Name = "ExportForm";
            this.Text = "ExportForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
