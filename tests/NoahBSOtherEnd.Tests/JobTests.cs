using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static NoahBSOtherEnd.Tests.Server;

namespace NoahBSOtherEnd.Tests
{
    /// <summary>
    /// One test for each job of the program, run as the user runs it.
    /// </summary>
    [Collection("Program")]
    public class JobTests
    {
        private readonly StandIn standIn;

        public JobTests(StandIn standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public void Start_OpensWindowWithCallbackServiceAndMachineNameAsLocation()
        {
            Application.CommonAppDataRegistry.DeleteValue("NoahLocation", false);
            using (var app = new App(null))
            {
                Assert.Equal(Environment.MachineName, app.Get(() => app.Field<TextBox>("txtNoahLocation").Text));
                Assert.True(app.Get(() => app.Field<TextBox>("txtNoahLocation").Enabled && app.Field<Button>("NoahLocationUpdate").Enabled));
                Assert.Contains("-c option", app.Get(() => app.Field<TextBox>("textBoxHelp").Text));
                string bespid = NewBespid();
                SendToProgram("bsu", Patient(bespid));
                app.Row("Import", bespid);
            }
        }

        [Fact]
        public void ReceiveData_ShowsImportRowWithToolTipAndRedDataWhenInvalid()
        {
            using (var app = new App())
            {
                string bespid = NewBespid();
                SendToProgram("bsu", Patient(bespid, "Ann", "Lee"));
                var row = app.Row("Import", bespid);
                Assert.Equal(new[] { "loc1", "user1", "bsu" }, new[] { row.SubItems[1].Text, row.SubItems[2].Text, row.SubItems[3].Text });
                Assert.NotEqual(Color.Red, row.SubItems[4].BackColor);
                Assert.Equal("FirstName Ann, LastName Lee" + Environment.NewLine + "TypeOfData Audiogram, ActionDate 2024-05-01T10:00:00", row.ToolTipText);

                string bad = NewBespid();
                SendToProgram("bsu", Patient(bad, date: "yesterday"));
                Assert.Equal(Color.Red, app.Row("Import", bad).SubItems[4].BackColor);
            }
        }

        [Fact]
        public void ResetBespid_RemovesTheBespidOnTheServer()
        {
            using (var app = new App())
            {
                string bespid = NewBespid();
                Keep(Patient(bespid));
                SendToProgram("WSI Remove", Patient(bespid));
                app.Row("Checking for reset of BESPID", bespid);
                app.Row("Removing exsisting BESPID", bespid);
                Assert.Equal(bespid, app.Row(r => r.Text == "Resetting BESPID").SubItems[4].Text);
                Assert.Null(Record(bespid));
            }
        }

        [Fact]
        public void Export_ImportsTypedXmlOnTheServer()
        {
            using (var app = new App())
            {
                string bespid = NewBespid();
                app.Press("btnExport");
                var form = app.Dialog<ExportForm>();
                app.Do(() => App.Field<RichTextBox>(form, "textBox1").Text = Patient(bespid));
                app.Ok(form);
                app.Row("Export", bespid);
                Assert.Contains(bespid, Record(bespid));
            }
        }

        [Fact]
        public void PatientUpdate_RenamesThePatientOnTheServer()
        {
            using (var app = new App())
            {
                string old = NewBespid(), renamed = NewBespid();
                Keep(Patient(old));
                app.Press("button1");
                var form = app.Dialog<PatientUpdate>();
                app.Do(() => { form.textBox1.Text = old; form.textBox2.Text = renamed; });
                app.Ok(form);
                app.Row("Export", old + ";" + renamed);
                Assert.Null(Record(old));
                Assert.Contains(renamed, Record(renamed));
            }
        }
    }
}
