using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using NoahBSOtherEnd.NoahBSWeb;
using NoahBSOtherEnd.NOAHBSPatientRecordTransferIntegServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NoahBSOtherEnd.Tests
{
    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<StandIn>
    {
    }

    /// <summary>
    /// The stand-in servers from stubs/, started once for all tests.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        private Process process;

        public StandIn()
        {
            Start();
        }

        public void Start()
        {
            string exe = Built("StandIn");
            var listening = new ManualResetEventSlim();
            process = new Process { StartInfo = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true } };
            process.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("listening")) listening.Set(); };
            process.Start();
            process.BeginOutputReadLine();
            if (!listening.Wait(30000))
            {
                throw new TimeoutException("The stand-in servers did not start");
            }
        }

        /// <summary>
        /// Where the build put the stand-in or the program.
        /// </summary>
        public static string Built(string name)
        {
            return typeof(StandIn).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == name).Value;
        }

        public void Stop()
        {
            process.Kill();
            process.WaitForExit();
        }

        public void Dispose()
        {
            Stop();
        }
    }

    /// <summary>
    /// The program started by its own Main on a UI thread of its own.
    /// </summary>
    public sealed class App : IDisposable
    {
        public Form1 Form;
        private readonly Thread thread;
        private int handling;

        public App(string location = "localhost")
        {
            thread = new Thread(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, null));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Form = Until(() => Application.OpenForms.OfType<Form1>().FirstOrDefault(f => f.Visible), "main window");
            if (location != null)
            {
                Do(() => Field<TextBox>("txtNoahLocation").Text = location);
            }
        }

        public T Get<T>(Func<T> f)
        {
            return (T)Form.EndInvoke(Answered(Form.BeginInvoke(f)));
        }

        public void Do(Action a)
        {
            Form.EndInvoke(Answered(Form.BeginInvoke(a)));
        }

        /// <summary>
        /// A call on the UI thread that does not return in time fails the test rather than holding up the run.
        /// </summary>
        private static IAsyncResult Answered(IAsyncResult call)
        {
            if (!call.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(30)))
            {
                throw new TimeoutException("The window did not answer");
            }
            return call;
        }

        public T Field<T>(string name)
        {
            return Field<T>(Form, name);
        }

        public static T Field<T>(object o, string name)
        {
            for (var type = o.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (field != null)
                {
                    return (T)field.GetValue(o);
                }
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(o, args);
        }

        /// <summary>
        /// Presses a button or menu item of the main window without waiting for what it opens.
        /// </summary>
        public void Press(string name)
        {
            object control = Field<object>(name);
            Handle(() =>
            {
                var button = control as Button;
                if (button != null) button.PerformClick();
                else ((ToolStripItem)control).PerformClick();
            });
        }

        /// <summary>
        /// Presses a row menu item with that row selected.
        /// </summary>
        public void PressOnRow(ListViewItem row, string name)
        {
            Do(() => row.Selected = true);
            Press(name);
        }

        public static T Until<T>(Func<T> probe, string what) where T : class
        {
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(20))
            {
                T result = probe();
                if (result != null)
                {
                    return result;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("No " + what);
        }

        public ListViewItem[] Rows()
        {
            return Get(() => Field<ListView>("listView1").Items.Cast<ListViewItem>().ToArray());
        }

        public ListViewItem Row(Func<ListViewItem, bool> match)
        {
            try
            {
                return Until(() => Rows().FirstOrDefault(match), "such row");
            }
            catch (TimeoutException)
            {
                throw new TimeoutException("No such row in: " + string.Join(" | ", Rows().Select(r => string.Join(", ", r.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)))));
            }
        }

        public ListViewItem Row(string type, string dataPart)
        {
            return Row(r => r.Text == type && r.SubItems[4].Text.Contains(dataPart));
        }

        public F Dialog<F>() where F : Form
        {
            return Until(() => Get(() => Application.OpenForms.OfType<F>().FirstOrDefault(f => f.Visible)), typeof(F).Name);
        }

        public void Ok(Form dialog)
        {
            Do(() => ((Button)dialog.AcceptButton).PerformClick());
        }

        /// <summary>
        /// Presses a button of a dialog without waiting for what it opens.
        /// </summary>
        public void Click(Form dialog, string button)
        {
            Handle(() => Field<Button>(dialog, button).PerformClick());
        }

        /// <summary>
        /// Runs a click on the UI thread, counting it until it returns.
        /// </summary>
        private void Handle(Action click)
        {
            Interlocked.Increment(ref handling);
            Form.BeginInvoke(new Action(() =>
            {
                try
                {
                    click();
                }
                finally
                {
                    Interlocked.Decrement(ref handling);
                }
            }));
        }

        /// <summary>
        /// The caption and text of the message box that is open, which is then closed.
        /// </summary>
        public string MessageBoxText()
        {
            var box = Until(() => Get(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible)), "message box");
            string text = Get(() => box.Text + ": " + Field<string>(box, "msgbox_text"));
            Do(() => box.Close());
            return text;
        }

        /// <summary>
        /// Goes to the file's folder in the open file dialog, whatever folder it opened in, types
        /// the file's name and presses its Open or Save button.
        /// </summary>
        public void ChooseFile(FileDialog dialog, string path)
        {
            Until(() => Get(() => { var f = Field<Form>(dialog, "form"); return f != null && f.Visible ? f : null; }), "file dialog");
            Do(() =>
            {
                object view = Field<object>(dialog, "mwfFileView");
                view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, Path.GetDirectoryName(path) });
                Field<ComboBox>(dialog, "fileNameComboBox").Text = Path.GetFileName(path);
            });
            Handle(() => Field<Button>(dialog, "openSaveButton").PerformClick());
        }

        public void Dispose()
        {
            // The window closes only once every click has returned, so that no dialog's loop is left.
            Until(() =>
            {
                Do(() =>
                {
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList()) f.Close();
                });
                return handling == 0 ? "" : null;
            }, "click to return");
            Form.BeginInvoke(new Action(Form.Close));
            thread.Join(30000);
            // One window a process in the program; here the next test's window listens instead.
            WebEngine.Instance.DataFromNoah = null;
        }
    }

    /// <summary>
    /// What the servers do with the program, seen from their side.
    /// </summary>
    public static class Server
    {
        public const string Pt = "http://www.himsa.com/PatientExport/PatientExport";

        public static string NewBespid()
        {
            return "B" + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        public static string Patient(string bespid, string first = "Ann", string last = "Lee", string date = "2024-05-01T10:00:00")
        {
            return "<NOAHDataExchange xmlns:pt=\"" + Pt + "\"><pt:Patients><pt:Patient>" +
                "<pt:BackEndSystemPatientId>" + bespid + "</pt:BackEndSystemPatientId>" +
                "<pt:FirstName>" + first + "</pt:FirstName><pt:LastName>" + last + "</pt:LastName>" +
                "<pt:Actions><pt:Action><pt:TypeOfData>Audiogram</pt:TypeOfData><pt:ActionDate>" + date + "</pt:ActionDate>" +
                "<pt:PublicData><aud:Audiogram xmlns:aud=\"http://www.himsa.com/Measurement/Audiogram\"><aud:Tone>1</aud:Tone></aud:Audiogram></pt:PublicData>" +
                "</pt:Action></pt:Actions></pt:Patient></pt:Patients></NOAHDataExchange>";
        }

        /// <summary>
        /// The integration server calling the program's callback service.
        /// </summary>
        public static void SendToProgram(string businessUser, string data)
        {
            var factory = new ChannelFactory<INoahBusinessIntegrationWebOtherSideInterface>(new BasicHttpBinding(), "http://localhost:8001/NoahBSOtherEnd");
            var channel = factory.CreateChannel();
            channel.DataFromNoah("loc1", "user1", businessUser, 7, data);
            ((IClientChannel)channel).Close();
            factory.Close();
        }

        public static NoahBusinessIntegrationWebInterfaceClient Integration()
        {
            return new NoahBusinessIntegrationWebInterfaceClient(new BasicHttpBinding(), new EndpointAddress("http://localhost:8000/NOAHBSIntegServer"));
        }

        public static void Keep(string data)
        {
            var client = Integration();
            client.ImportPatients("loc1", "user1", data);
            client.Close();
        }

        /// <summary>
        /// The record the stand-in keeps under that BESPID, or null.
        /// </summary>
        public static string Record(string bespid)
        {
            var client = new NoahBusinessPatientRecordTransferIntefaceClient("BasicHttpBinding_INoahBusinessPatientRecordTransferInteface");
            try
            {
                return System.Text.Encoding.UTF8.GetString(client.PatientRecordTransfer(bespid));
            }
            catch (FaultException)
            {
                return null;
            }
            finally
            {
                client.Abort();
            }
        }
    }
}
