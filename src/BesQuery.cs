/*
 * Builds an XML query from a dialog in which the user can bound a creation date range, pick data
 * type names and type one ID per line. Pressing the query button turns the filled-in filters into
 * children of a Query root, stores the text in QueryXml and closes with OK. The constructor sets
 * the date pickers to their extreme values, and the click handler treats those values as "no
 * bound", so only filters that moved off their defaults are written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace NoahBSOtherEnd
{
    public class BesQuery : Form
    {
        private IContainer components;
        private DateTimePicker dtStartDate;
        private DateTimePicker dtEndDate;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ListBox lstDataTypes;
        private Button btnDoQuery;
        private TextBox txtBespids;

        /// <summary>
        /// Maps each data type name to its numeric codes; this class reads only the keys, to fill
        /// the list box, so the query carries names rather than codes.
        /// </summary>
        public static Dictionary<string, List<int>> DatatypeName2DatatypeCodeMapping = new Dictionary<string, List<int>>()
        {
            {"Audiogram", new List<int>() {1}},
            {"HearingInstrumentSelection", new List<int>() {129, 130}},
            {"HearingInstrumentFitting", new List<int>() {131, 132}},
            {"RemoteControlSelection", new List<int>() {133}},
            {"ImpedanceLeft", new List<int>() {15, 16}},
            {"REM", new List<int>() {3, 4}},
            {"HIT", new List<int>() {5, 6}}
        };
        
        public BesQuery()
        {
            InitializeComponent();

            // The minimum and maximum act as markers for an open start or end; btnDoQuery_Click
            // leaves out a bound while the picker still holds its marker.
            dtStartDate.Value = dtStartDate.MinDate;
            dtEndDate.Value = dtStartDate.MaxDate;

            foreach (var kvp in DatatypeName2DatatypeCodeMapping)
            {
                // Items are stored as strings, which the click handler reads back with "as
                // string".
                lstDataTypes.Items.Add(kvp.Key);    
            }
        }

        /// <summary>
        /// Creates the element in the fixed query namespace with an empty prefix; a null or empty
        /// value adds no text node, which is how container elements such as CreateDate and
        /// DataTypes are made.
        /// </summary>
        private XmlElement CreateElement(XmlDocument doc, string name, string value)
        {
            XmlElement e = doc.CreateElement("", name, "http://www.privevex.com/BESQuery.xsd");
            if (!String.IsNullOrEmpty(value))
            {
                e.AppendChild(doc.CreateTextNode(value));
            }
            return e;
        }

        /// <summary>
        /// Assigned only by the query button, so it stays unset if the dialog is closed any other
        /// way.
        /// </summary>
        public string QueryXml { get; set; }

        private void btnDoQuery_Click(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();

            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);
            XmlElement root = doc.CreateElement("", "Query", "http://www.privevex.com/BESQuery.xsd");
            doc.AppendChild(root);
            // The root is appended first and the declaration is then inserted before it, so the
            // declaration is serialized at the top.
            doc.InsertBefore(xmldecl, doc.DocumentElement);

            // The attribute is written only for levels above 1 and is formatted invariantly; level
            // 2, for example, gives WSIConformanceLevel="2".
            if (Utility.WSIConformanceLevel > 1)
            {
                XmlAttribute attr = doc.CreateAttribute("WSIConformanceLevel");
                attr.Value = Utility.WSIConformanceLevel.ToString(CultureInfo.InvariantCulture);
                root.Attributes.Append(attr);
            }

            // The group is added when either bound has moved; each bound is then tested on its
            // own, so a range can stay open on one side.
            if (dtStartDate.Value != dtStartDate.MinDate || dtEndDate.Value != dtStartDate.MaxDate)
            {
                XmlElement createDateElem = CreateElement(doc, "CreateDate", "");
                if (dtStartDate.Value != dtStartDate.MinDate)
                {
                    // The invariant format writes year-month-day, a literal T, then 24-hour time
                    // to the second, with no zone offset.
                    createDateElem.AppendChild(CreateElement(doc, "StartDate", dtStartDate.Value.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)));
                }
                if (dtEndDate.Value != dtEndDate.MaxDate)
                {
                    createDateElem.AppendChild(CreateElement(doc, "EndDate", dtEndDate.Value.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)));
                }

                root.AppendChild(createDateElem);
            }

            if (lstDataTypes.SelectedItems.Count > 0)
            {
                XmlElement dataTypesElem = CreateElement(doc, "DataTypes", "");

                // Because the list allows multiple selection, each selected name becomes its own
                // DataType element.
                foreach (var selName in lstDataTypes.SelectedItems)
                {
                    dataTypesElem.AppendChild(CreateElement(doc, "DataType", selName as string));
                }

                root.AppendChild(dataTypesElem);
            }

            if (txtBespids.Lines != null && txtBespids.Lines.Count() > 0)
            {
                XmlElement bespidsElem = CreateElement(doc, "BESPIDS", "");

                foreach(var bespid in txtBespids.Lines)
                {
                    // Every line becomes a BESPID, and a blank line gives an element with no text.
                    bespidsElem.AppendChild(CreateElement(doc, "BESPID", bespid));
                }

                root.AppendChild(bespidsElem);
            }

            // InnerXml writes the declaration and root together on one line, without indentation.
            QueryXml = doc.InnerXml;

            DialogResult = DialogResult.OK;
            Close();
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
            this.dtStartDate = new DateTimePicker();
            this.dtEndDate = new DateTimePicker();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.lstDataTypes = new ListBox();
            this.btnDoQuery = new Button();
            this.txtBespids = new TextBox();
            this.SuspendLayout();
            // 
            // dtStartDate
            // 
            this.dtStartDate.Location = new Point(112, 40);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new Size(200, 20);
            this.dtStartDate.TabIndex = 0;
            // 
            // dtEndDate
            // 
            this.dtEndDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.dtEndDate.Location = new Point(427, 40);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new Size(200, 20);
            this.dtEndDate.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 44);
            this.label1.Name = "label1";
            this.label1.Size = new Size(85, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Action StartDate";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(339, 44);
            this.label2.Name = "label2";
            this.label2.Size = new Size(82, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Action EndData";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 83);
            this.label3.Name = "label3";
            this.label3.Size = new Size(59, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "DataTypes";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 339);
            this.label4.Name = "label4";
            this.label4.Size = new Size(132, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Back-end System Patient IDs (Bespids)";
            // 
            // lstDataTypes
            // 
            this.lstDataTypes.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lstDataTypes.FormattingEnabled = true;
            this.lstDataTypes.Location = new Point(112, 83);
            this.lstDataTypes.Name = "lstDataTypes";
            this.lstDataTypes.SelectionMode = SelectionMode.MultiExtended;
            this.lstDataTypes.Size = new Size(515, 238);
            this.lstDataTypes.TabIndex = 6;
            // 
            // btnDoQuery
            // 
            this.btnDoQuery.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDoQuery.DialogResult = DialogResult.OK;
            this.btnDoQuery.Location = new Point(551, 491);
            this.btnDoQuery.Name = "btnDoQuery";
            this.btnDoQuery.Size = new Size(75, 23);
            this.btnDoQuery.TabIndex = 7;
            this.btnDoQuery.Text = "DoQuery";
            this.btnDoQuery.UseVisualStyleBackColor = true;
            this.btnDoQuery.Click += new EventHandler(this.btnDoQuery_Click);
            // 
            // txtBespids
            // 
            this.txtBespids.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtBespids.Location = new Point(112, 369);
            this.txtBespids.Multiline = true;
            this.txtBespids.Name = "txtBespids";
            this.txtBespids.Size = new Size(514, 116);
            this.txtBespids.TabIndex = 8;
            // 
            // BesQuery
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(650, 526);
            this.Controls.Add(this.txtBespids);
            this.Controls.Add(this.btnDoQuery);
            this.Controls.Add(this.lstDataTypes);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtEndDate);
            this.Controls.Add(this.dtStartDate);
            this.Name = "BesQuery";
            this.Text = "BesQuery";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
