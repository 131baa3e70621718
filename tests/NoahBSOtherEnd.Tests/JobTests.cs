using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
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
        [Fact]
        public void Start_OpensWindowWithCallbackServiceAndMachineNameAsLocation()
        {
            // The second argument false means no exception if the value is already absent. This
            // leaves the program no stored location to read.
            Application.CommonAppDataRegistry.DeleteValue("NoahLocation", false);
            // A null location skips typing into txtNoahLocation, so the text box shows only what
            // the program chose on its own.
            using (var app = new App(null))
            {
                Assert.Equal(Environment.MachineName, app.Get(() => app.Field<TextBox>("txtNoahLocation").Text));
                Assert.True(app.Get(() => app.Field<TextBox>("txtNoahLocation").Enabled && app.Field<Button>("NoahLocationUpdate").Enabled));
                Assert.Contains("-c option", app.Get(() => app.Field<TextBox>("textBoxHelp").Text));
                // An Import row appears only if the callback service on localhost:8001 took the
                // call, so this shows the service was started with the window.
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
                // Sub-items 1 to 3 are expected to hold the location, user and business user
                // passed to DataFromNoah by SendToProgram ("loc1", "user1", "bsu").
                Assert.Equal(new[] { "loc1", "user1", "bsu" }, new[] { row.SubItems[1].Text, row.SubItems[2].Text, row.SubItems[3].Text });
                Assert.NotEqual(Color.Red, row.SubItems[4].BackColor);
                // The tool tip is expected to list each child's name and text: one line for the
                // Patient's name fields and one for the Action's fields.
                Assert.Equal("FirstName Ann, LastName Lee" + Environment.NewLine + "TypeOfData Audiogram, ActionDate 2024-05-01T10:00:00", row.ToolTipText);

                string bad = NewBespid();
                // "yesterday" is not an xs:dateTime, so the record no longer fits its schema and
                // the data cell is expected to turn red.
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
                // The business user "WSI Remove" is what asks the program to reset this BESPID
                // rather than simply show an import.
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
                // Controls may only be touched on the UI thread, so the text is set through Do.
                app.Do(() => App.Field<RichTextBox>(form, "textBox1").Text = Patient(bespid));
                // Ok presses the dialog's AcceptButton and waits until that click has returned.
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
                // Both text boxes are public fields of PatientUpdate, so they are set without
                // reflection: textBox1 holds the old BESPID and textBox2 the new one.
                app.Do(() => { form.textBox1.Text = old; form.textBox2.Text = renamed; });
                app.Ok(form);
                // The Export row is expected to show both ids joined as "old;new".
                app.Row("Export", old + ";" + renamed);
                Assert.Null(Record(old));
                Assert.Contains(renamed, Record(renamed));
            }
        }

        [Fact]
        public void StartWithConfigSwitch_TakesTheClientsFromTheConfigFile()
        {
            string bespid = NewBespid();
            Keep(Patient(bespid));
            var program = typeof(Form1).Assembly;
            // The key is built from the program's company, product and informational version,
            // under HKLM. This is the key Application.CommonAppDataRegistry uses, so the started
            // program reads the location set here.
            string key = string.Format(@"Software\{0}\{1}\{2}",
                program.GetCustomAttribute<AssemblyCompanyAttribute>().Company,
                program.GetCustomAttribute<AssemblyProductAttribute>().Product,
                program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion);
            using (var location = Registry.LocalMachine.CreateSubKey(key))
            {
                location.SetValue("NoahLocation", "nohost.invalid");
                location.Flush();
            }
            // The -c switch must reach the program's Main, so the program runs as its own mono
            // process instead of inside App.
            var process = Process.Start(new ProcessStartInfo("mono", "\"" + StandIn.Built("Program") + "\" -c") { UseShellExecute = false });
            try
            {
                // Until a process has started its callback service, calls fail with
                // EndpointNotFoundException. Returning null keeps Until polling, for up to 20
                // seconds.
                App.Until(() =>
                {
                    try
                    {
                        SendToProgram("WSI Remove", Patient(bespid));
                        return "sent";
                    }
                    catch (EndpointNotFoundException)
                    {
                        return null;
                    }
                }, "callback service");
                App.Until(() => Record(bespid) == null ? "removed" : null, "reset through the configured client");
            }
            finally
            {
                // The process is killed and the key deleted even when the test fails. Otherwise
                // later tests would start with the unresolvable location.
                process.Kill();
                process.WaitForExit();
                Registry.LocalMachine.DeleteSubKeyTree(key, false);
            }
        }

        [Fact]
        public void Query_KeepsTheJobAndReceivesTheMatchingRecord()
        {
            using (var app = new App())
            {
                string bespid = NewBespid();
                Keep(Patient(bespid));
                app.Press("btnBesQuery");
                var query = app.Dialog<BesQuery>();
                app.Do(() => App.Field<TextBox>(query, "txtBespids").Text = bespid);
                // Click does not wait for the handler, because the query dialog may stay busy
                // while the answer arrives.
                app.Click(query, "btnDoQuery");
                var row = app.Row("Import", bespid);
                Assert.Equal("WSI Query1", row.SubItems[3].Text);
                // Single also checks that the program kept exactly one job id for this query.
                string jobid = app.Get(() => app.Field<List<string>>("jobids")).Single();
                Assert.Equal(jobid, Integration().Status(jobid).Single().jobid);
            }
        }

        [Fact]
        public void Jobs_StatusListsJobsAndCancelResendAndHaltReachTheServer()
        {
            string bespid = NewBespid();
            Keep(Patient(bespid));
            // One client serves DoQuery and HaltTransmitter, and is closed in the finally block.
            var server = Integration();
            using (var app = new App())
            {
                app.Press("btnMisc");
                var misc = app.Dialog<MiscForm>();
                try
                {
                    app.Do(() => App.Field<CheckBox>(misc, "checkBox1").Checked = true);
                    string jobid = server.DoQuery("WSI Query1", "<Query xmlns=\"http://www.privevex.com/BESQuery.xsd\"><BESPIDS><BESPID>" + bespid + "</BESPID></BESPIDS></Query>");
                    app.Click(misc, "btnStatusJob");
                    // MessageBoxText waits for the box, reads its caption and text, and closes it
                    // so the next click can open another.
                    Assert.Contains("jobid=" + jobid + ", pending=True, queued=1", app.MessageBoxText());
                    var list = App.Field<ListBox>(misc, "lstJobIds");
                    // The job id is expected both in the dialog's list and in the program's own
                    // jobids field once the status has been fetched.
                    Assert.Contains(jobid, app.Get(() => list.Items.Cast<string>().ToList()));
                    Assert.Contains(jobid, app.Get(() => app.Field<List<string>>("jobids")));

                    // Resend and Cancel act on the selected job, so the job is selected first.
                    app.Do(() => list.SelectedItem = jobid);
                    app.Click(misc, "btnResendJob");
                    app.Click(misc, "btnStatusJob");
                    // Resend queues the job's messages again, and the halted transmitter sends
                    // none of them. One message queued twice gives queued=2.
                    Assert.Contains("jobid=" + jobid + ", pending=True, queued=2", app.MessageBoxText());
                    app.Click(misc, "btnCancelJob");
                    app.Click(misc, "btnStatusJob");
                    // CancelJob drops the queued messages and the job itself, so Status returns no
                    // entries.
                    Assert.Contains("No status items received", app.MessageBoxText());
                }
                finally
                {
                    server.HaltTransmitter(false);
                    server.Close();
                }
                // The messages were cancelled while halted, so no row with this BESPID can have
                // arrived.
                Assert.DoesNotContain(app.Rows(), r => r.SubItems[4].Text.Contains(bespid));
            }
        }

        [Fact]
        public void WsiLevel_ShowsAndKeepsTheLevelTheServerWillUse()
        {
            using (var app = new App())
            {
                app.Press("btnMisc");
                var misc = app.Dialog<MiscForm>();
                app.Do(() => App.Field<ComboBox>(misc, "cbxWsiLevelRequest").SelectedIndex = 2);
                app.Click(misc, "btnDoRequestWsiLevel");
                Assert.Equal("3", app.Get(() => App.Field<TextBox>(misc, "txtWillWsiLevel").Text));
                // App runs the program in this process, so its static level can be read directly
                // from the test thread.
                Assert.Equal(3, Utility.WSIConformanceLevel);
            }
        }

        [Fact]
        public void LocationAndList_LocationIsKeptForTheNextStartAndClearEmptiesTheList()
        {
            try
            {
                using (var app = new App("localhost"))
                {
                    // Pressing the update button is what stores the location in the registry for
                    // the next start.
                    app.Press("NoahLocationUpdate");
                    SendToProgram("bsu", Patient(NewBespid()));
                    // This waits for any row, so the clear below empties a list that is known to
                    // have held something.
                    app.Row(r => true);
                    app.Press("btnClearView");
                    Assert.Empty(app.Rows());
                    Assert.Equal("localhost", Application.CommonAppDataRegistry.GetValue("NoahLocation"));
                }
                // The second window gets no typed location, so its text can only come from the
                // value stored by the first window.
                using (var app = new App(null))
                {
                    Assert.Equal("localhost", app.Get(() => app.Field<TextBox>("txtNoahLocation").Text));
                }
            }
            finally
            {
                Application.CommonAppDataRegistry.DeleteValue("NoahLocation", false);
            }
        }

        [Fact]
        public void RowMenu_CopiesValidatesSavesAndViewsTheData()
        {
            using (var app = new App())
            {
                string bespid = NewBespid();
                // The invalid date makes the validation below fail with a message about
                // ActionDate.
                SendToProgram("bsu", Patient(bespid, date: "yesterday"));
                var row = app.Row("Import", bespid);

                app.PressOnRow(row, "copyXMLToClipboardToolStripMenuItem");
                // Patient builds the XML on one line, so a line break followed by indented
                // <pt:Patients> shows the copy was reformatted. The clipboard is read on the UI
                // thread, which is STA.
                Assert.Contains(Environment.NewLine + "    <pt:Patients>", app.Get(() => Clipboard.GetText()));

                app.PressOnRow(row, "validateXMLToolStripMenuItem");
                string verdict = app.MessageBoxText();
                Assert.Contains("Data did NOT validate to schema", verdict);
                Assert.Contains("ActionDate", verdict);

                // The file name comes from the fresh BESPID, so it cannot collide with another
                // test's file.
                string file = Path.Combine(Path.GetTempPath(), bespid + ".xml");
                app.PressOnRow(row, "saveToFileToolStripMenuItem");
                app.ChooseFile(app.Field<SaveFileDialog>("saveFileDialog1"), file);
                App.Until(() => File.Exists(file) ? file : null, "saved file");
                // An empty call on the UI thread returns only after the handler that writes the
                // file has returned. The file is then complete before it is read.
                app.Do(() => { });
                // \n with \s+ matches both \n and \r\n line ends before the indentation.
                Assert.Matches(new Regex(@"\n\s+<pt:Patients>"), File.ReadAllText(file));
                File.Delete(file);

                app.PressOnRow(row, "viewDataToolStripMenuItem");
                var viewer = app.Dialog<DataViewer>();
                // The viewer is expected to show the data exactly as received, not reformatted
                // like the copy and the saved file.
                Assert.Equal(Patient(bespid, date: "yesterday"), app.Get(() => App.Field<TextBox>(viewer, "textBox1").Text));
            }
        }

        [Fact]
        public void SendAgain_ImportsTheRowOnTheServer()
        {
            using (var app = new App())
            {
                string bespid = NewBespid();
                SendToProgram("bsu", Patient(bespid));
                app.PressOnRow(app.Row("Import", bespid), "sendXMLToNoahToolStripMenuItem");
                app.Row("Export", bespid);
                Assert.Contains(bespid, Record(bespid));
            }
        }

        [Fact]
        public void ImageOfData_ShowsAndSavesTheImageOfARowAndOfAFile()
        {
            string bespid = NewBespid();
            // The save name has no extension; the program is expected to add the one for the
            // chosen image type, as the paths asserted below show.
            string saved = Path.Combine(Path.GetTempPath(), bespid);
            string file = saved + ".xml";
            File.WriteAllText(file, Patient(bespid));
            try
            {
                using (var app = new App())
                {
                    SendToProgram("bsu", Patient(bespid));
                    app.PressOnRow(app.Row("Import", bespid), "thisCallsForAnImageToolStripMenuItem");
                    var options = app.Dialog<ThatCallsForAnImageOptionsForm>();
                    app.Do(() =>
                    {
                        App.Field<NumericUpDown>(options, "numWidth").Value = 120;
                        App.Field<NumericUpDown>(options, "numHeight").Value = 80;
                        App.Field<ComboBox>(options, "cbxImageType").SelectedItem = "bmp";
                        App.Field<TextBox>(options, "txtSaveFileName").Text = saved;
                    });
                    app.Ok(options);
                    AssertImage(app, saved + ".bmp", ImageFormat.Bmp, new Size(120, 80));

                    // Clearing the picture box makes AssertImage wait for the new image instead of
                    // finding the previous one.
                    app.Do(() => app.Field<PictureBox>("pictureBox1").Image = null);
                    app.Press("btnXml2Image");
                    app.ChooseFile(app.Field<OpenFileDialog>("openFileDialog1"), file);
                    options = app.Dialog<ThatCallsForAnImageOptionsForm>();
                    // The options dialog is expected to remember the last save name. The stored
                    // ImageSaveName and ImageType are deleted in the finally block.
                    Assert.Equal(saved, app.Get(() => App.Field<TextBox>(options, "txtSaveFileName").Text));
                    app.Do(() => App.Field<ComboBox>(options, "cbxImageType").SelectedItem = "png");
                    app.Ok(options);
                    // No size is set this time, and the image is expected at the picture box's own
                    // size.
                    AssertImage(app, saved + ".png", ImageFormat.Png, app.Get(() => app.Field<PictureBox>("pictureBox1").Size));

                    // An audiogram file without the NOAHDataExchange wrapper.
                    File.WriteAllText(file, "<aud:Audiogram xmlns:aud=\"http://www.himsa.com/Measurement/Audiogram\"><aud:Tone>1</aud:Tone></aud:Audiogram>");
                    // The previous PNG is deleted so that waiting for the saved file waits for the
                    // new one.
                    File.Delete(saved + ".png");
                    app.Do(() => app.Field<PictureBox>("pictureBox1").Image = null);
                    app.Press("btnXml2Image");
                    app.ChooseFile(app.Field<OpenFileDialog>("openFileDialog1"), file);
                    // The dialog is accepted as it opens, with PNG remembered from the run before.
                    app.Ok(app.Dialog<ThatCallsForAnImageOptionsForm>());
                    AssertImage(app, saved + ".png", ImageFormat.Png, app.Get(() => app.Field<PictureBox>("pictureBox1").Size));
                }
            }
            finally
            {
                Application.CommonAppDataRegistry.DeleteValue("ImageSaveName", false);
                Application.CommonAppDataRegistry.DeleteValue("ImageType", false);
                foreach (string ext in new[] { ".xml", ".bmp", ".png" }) File.Delete(saved + ext);
            }
        }

        /// <summary>
        /// Waits for the shown image and the saved file. It then lets the UI thread finish the
        /// save, and compares the sizes and the saved format by its RawFormat Guid.
        /// </summary>
        private static void AssertImage(App app, string file, ImageFormat format, Size size)
        {
            var shown = App.Until(() => app.Get(() => app.Field<PictureBox>("pictureBox1").Image), "image");
            App.Until(() => File.Exists(file) ? file : null, "saved image");
            app.Do(() => { });
            Assert.Equal(size, shown.Size);
            // Image.FromFile keeps the file open until disposed, so the using block lets the files
            // be deleted in the caller's finally block.
            using (var image = Image.FromFile(file))
            {
                Assert.Equal(format.Guid, image.RawFormat.Guid);
                Assert.Equal(size, image.Size);
            }
        }

        [Fact]
        public void GetFullRecord_ShowsTheRecordAsImportRow()
        {
            using (var app = new App())
            {
                string bespid = NewBespid();
                Keep(Patient(bespid));
                app.Press("bntPatientRecordTrans");
                var form = app.Dialog<bespidForm>();
                app.Do(() => App.Field<TextBox>(form, "textBox1").Text = bespid);
                app.Ok(form);
                // The record fetched through PatientRecordTransfer is expected to show as an
                // Import row with the BESPID in sub-item 2.
                Assert.Equal(bespid, app.Row("Import", bespid).SubItems[2].Text);
            }
        }

        [Fact]
        public void SetFullRecord_SendsTheFileToTheServer()
        {
            string bespid = NewBespid();
            string file = Path.Combine(Path.GetTempPath(), bespid + ".xml");
            File.WriteAllText(file, Patient(bespid));
            try
            {
                using (var app = new App())
                {
                    app.Press("bntSetPR");
                    app.ChooseFile(app.Field<OpenFileDialog>("openFileDialog1"), file);
                    // The file is sent through PatientRecordReceive, which keeps it under its
                    // BESPID. The row's sub-item 1 is expected to carry this exact text.
                    Assert.Equal("Patient Record Sendt To Noah", app.Row("Export", bespid).SubItems[1].Text);
                    Assert.Contains(bespid, Record(bespid));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void StartService_StartsSetsPatientAndReportsUnknownPatient()
        {
            using (var app = new App())
            {
                // The second BESPID is never kept, so setting it as the patient must be reported
                // as unknown.
                string bespid = NewBespid(), unknown = NewBespid();
                Keep(Patient(bespid));
                app.Press("bntStartNoah");
                Assert.Equal("Noah is started", app.Row(r => r.SubItems[1].Text == "Request to start Noah is send").SubItems[4].Text);

                app.Press("bntStartNoahSetPatient");
                var form = app.Dialog<bespidForm>();
                app.Do(() => App.Field<TextBox>(form, "textBox1").Text = bespid);
                app.Ok(form);
                Assert.Equal("Request to start Noah and set patient is send", app.Row("Export", "Noah is started with patient " + bespid + " set").SubItems[1].Text);

                app.Press("bntSetpatientInNoah");
                form = app.Dialog<bespidForm>();
                app.Do(() => App.Field<TextBox>(form, "textBox1").Text = unknown);
                app.Ok(form);
                Assert.Equal("Request to set patient in Noah", app.Row("Export", "Patient " + unknown + " is unknown").SubItems[1].Text);
            }
        }

        [Fact]
        public void BespidFromNames_ShowsTheBespidsOfThatPatient()
        {
            using (var app = new App())
            {
                string bespid = NewBespid(), last = NewBespid();
                Keep(Patient(bespid, "Ann \"Annie\"", last));
                app.Press("bntGetBespidFromPatient");
                var form = app.Dialog<FirstLastname>();
                app.Do(() =>
                {
                    App.Field<TextBox>(form, "textBox1").Text = "Ann \"Annie\"";
                    App.Field<TextBox>(form, "textBox2").Text = last;
                });
                app.Ok(form);
                // The found BESPID is expected as an Import row labelled with the request.
                Assert.Equal("Get Bespid By patient first and last name", app.Row("Import", bespid).SubItems[1].Text);
            }
        }
    }
}
