/*
 * Xunit tests that drive the program through the App helper and a shared StandIn server, checking
 * import validation, BESPID reset skipping, query XML building, XML indenting, dialog error rows
 * and failures when the server is down. They share the "Program" collection, so xunit runs them
 * one after another and hands each the same StandIn. Only the last test stops that server, and it
 * always restarts it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static NoahBSOtherEnd.Tests.Server;

namespace NoahBSOtherEnd.Tests
{
    /// <summary>
    /// The rules, branches and error paths the jobs rest on.
    /// </summary>
    [Collection("Program")]
    public class RuleTests
    {
        private readonly StandIn standIn;

        public RuleTests(StandIn standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public void ValidateImportData_AcceptsValidDataAndRejectsNonXmlAndSchemaBreaks()
        {
            string text;
            Assert.True(WebEngine.Instance.ValidateImportData(Patient(NewBespid()), out text));
            // Valid data gives true and an empty message.
            Assert.Equal("", text);

            Assert.False(WebEngine.Instance.ValidateImportData("no xml here", out text));
            Assert.NotEqual("", text);

            // A non-date ActionDate breaks the schema, and the message must give the line, the
            // position and the element name.
            Assert.False(WebEngine.Instance.ValidateImportData(Patient(NewBespid(), date: "yesterday"), out text));
            Assert.Contains("Line 1, position", text);
            Assert.Contains("ActionDate", text);
        }

        [Fact]
        public void ResetBespid_SkipsBespidsSeenBeforeStartingWithNoahOrEmpty()
        {
            using (var app = new App())
            {
                // One BESPID to be seen before and one with the NOAH prefix, each fresh so that no
                // earlier test's records interfere.
                string seen = NewBespid(), noah = "NOAH" + NewBespid();
                Keep(Patient(seen));
                SendToProgram("WSI Remove", Patient(seen));
                // Waits for the first reset before the record is stored again, so the later Record
                // checks see only the skipped sends.
                app.Row("Resetting BESPID", seen);
                Keep(Patient(seen));
                Keep(Patient(noah));
                SendToProgram("WSI Remove", Patient(seen));
                SendToProgram("WSI Remove", Patient(noah));
                SendToProgram("WSI Remove", Patient(""));

                var rows = app.Rows();
                // Each of the four removes is checked, but only the first send of the seen BESPID
                // is removed; the repeat, the NOAH one and the empty one are skipped.
                Assert.Equal(4, rows.Count(r => r.Text == "Checking for reset of BESPID"));
                Assert.Single(rows, r => r.Text == "Removing exsisting BESPID");
                Assert.NotNull(Record(seen));
                Assert.NotNull(Record(noah));
            }
        }

        /// <summary>
        /// Builds a BesQuery inside app.Get, lets the caller set its controls, then calls the
        /// private click handler with a null sender. It returns the XML that handler leaves in
        /// QueryXml.
        /// </summary>
        private static string Query(App app, Action<BesQuery> fill)
        {
            return app.Get(() =>
            {
                var query = new BesQuery();
                fill(query);
                App.Call(query, "btnDoQuery_Click", null, EventArgs.Empty);
                return query.QueryXml;
            });
        }

        [Fact]
        public void BesQuery_WritesOnlyTheBoundsTypesBespidsAndLevelThatAreSet()
        {
            using (var app = new App())
            {
                // Query elements live in a namespace, so XPath needs the q prefix bound to it.
                var ns = new XmlNamespaceManager(new NameTable());
                ns.AddNamespace("q", "http://www.privevex.com/BESQuery.xsd");
                var doc = new XmlDocument();

                // With nothing set, there must be no date bounds and no conformance attribute.
                doc.LoadXml(Query(app, q => { }));
                Assert.Null(doc.SelectSingleNode("//q:CreateDate", ns));
                Assert.Null(doc.DocumentElement.GetAttributeNode("WSIConformanceLevel"));

                doc.LoadXml(Query(app, q =>
                {
                    // Only the start is set, so EndDate must stay absent while StartDate reads
                    // 2024-01-02T03:04:05.
                    App.Field<DateTimePicker>(q, "dtStartDate").Value = new DateTime(2024, 1, 2, 3, 4, 5);
                    var types = App.Field<ListBox>(q, "lstDataTypes");
                    types.SelectedItems.Add("Audiogram");
                    types.SelectedItems.Add("REM");
                    // One BESPID per line gives two BESPID elements, A1 and B2, in order.
                    App.Field<TextBox>(q, "txtBespids").Text = "A1" + Environment.NewLine + "B2";
                    Utility.WSIConformanceLevel = 2;
                }));
                Assert.Equal("2024-01-02T03:04:05", doc.SelectSingleNode("/q:Query/q:CreateDate/q:StartDate", ns).InnerText);
                Assert.Null(doc.SelectSingleNode("//q:EndDate", ns));
                Assert.Equal(new[] { "Audiogram", "REM" }, doc.SelectNodes("/q:Query/q:DataTypes/q:DataType", ns).Cast<XmlNode>().Select(n => n.InnerText));
                Assert.Equal(new[] { "A1", "B2" }, doc.SelectNodes("/q:Query/q:BESPIDS/q:BESPID", ns).Cast<XmlNode>().Select(n => n.InnerText));
                Assert.Equal("2", doc.DocumentElement.GetAttribute("WSIConformanceLevel"));
            }
        }

        [Fact]
        public void XmlBeautifier_IndentsXmlAndGivesOtherTextBack()
        {
            // XmlBeautifier is private and static, so it is reached by reflection.
            var beautify = typeof(Form1).GetMethod("XmlBeautifier", BindingFlags.NonPublic | BindingFlags.Static);
            // The inner element goes on a new line with four spaces of indent.
            Assert.Contains(Environment.NewLine + "    <b>1</b>", (string)beautify.Invoke(null, new object[] { "<a><b>1</b></a>" }));
            // Text that doesn't parse comes back unchanged.
            Assert.Equal("not <xml", (string)beautify.Invoke(null, new object[] { "not <xml" }));
        }

        [Fact]
        public void Dialogs_EmptyBespidAndBlankOrNoNamesGiveErrorRows()
        {
            using (var app = new App())
            {
                app.Press("bntPatientRecordTrans");
                // Pressing OK with no BESPID entered gives an export error row.
                app.Ok(app.Dialog<bespidForm>());
                app.Row("Export", "Get Patient Full Record error");

                app.Press("bntGetBespidFromPatient");
                var names = app.Dialog<FirstLastname>();
                // Only the first name is filled, which counts as invalid names.
                app.Do(() => App.Field<TextBox>(names, "textBox1").Text = "Ann");
                app.Ok(names);
                app.Row("Import", "Names not valid");

                app.Press("bntGetBespidFromPatient");
                names = app.Dialog<FirstLastname>();
                // Cancelling the name dialog gives its own row.
                app.Do(() => ((Button)names.CancelButton).PerformClick());
                app.Row("Import", "No name entered");
            }
        }

        [Fact]
        public void ServerNotThere_FailuresAreShownAsRows()
        {
            // With the server stopped, every request in this test fails.
            standIn.Stop();
            try
            {
                using (var app = new App())
                {
                    app.Press("btnExport");
                    var export = app.Dialog<ExportForm>();
                    app.Do(() => App.Field<RichTextBox>(export, "textBox1").Text = Patient(NewBespid()));
                    app.Ok(export);
                    app.Row("Export", "Exception");

                    app.Press("bntStartNoah");
                    // These rows are matched on the second column's text only.
                    app.Row(r => r.SubItems[1].Text == "Request to start Noah failed");

                    app.Press("bntGetBespidFromPatient");
                    var names = app.Dialog<FirstLastname>();
                    app.Do(() =>
                    {
                        App.Field<TextBox>(names, "textBox1").Text = "Ann";
                        App.Field<TextBox>(names, "textBox2").Text = "Lee";
                    });
                    app.Ok(names);
                    app.Row(r => r.SubItems[1].Text == "Failed to get Bespid");
                }
            }
            finally
            {
                // The restart in finally keeps the server up for later tests even when an
                // assertion fails.
                standIn.Start();
            }
        }
    }
}
