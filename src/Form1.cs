/*
 * Runs a Windows Forms test console that plays the business-system side of an integration. It
 * hosts a WCF service for inbound calls, and for outbound calls it opens short-lived WCF clients
 * or sends plain HTTP requests. Inbound data arrives through WebEngine.Instance.DataFromNoah, is
 * moved onto the UI thread, validated, and logged as a row in listView1. Outbound actions log
 * their rows there too, and every context-menu action works on the text in the fifth column of the
 * selected row. Client endpoints come either from the configuration file (start with -c) or from
 * the host typed in txtNoahLocation, which the constructor loads from the registry.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using log4net;

using NoahBSOtherEnd.NoahBSWeb;
using NoahBSOtherEnd.NOAHBSPatientRecordTransferIntegServer;
using Newtonsoft.Json.Linq;

#endregion

namespace NoahBSOtherEnd
{
    public class Form1 : Form
    {
        /// <summary>
        /// Opened once in the constructor and closed in Form1_FormClosing. It stays null if the
        /// ServiceHost constructor throws, so the closing handler checks it.
        /// </summary>
        private readonly ServiceHost serviceHost;

        /// <summary>
        /// Created lazily by IsBespidTobeUpdated and holds every BESPID seen in a reset check, so a
        /// repeated BESPID is not reset twice. It is never cleared, not even by the Clear button,
        /// so it lasts for the whole session.
        /// </summary>
        private List<string> bespids;

        /// <summary>
        /// The {0} placeholder is filled with txtNoahLocation.Text by GetWIClient when the program
        /// runs without -c.
        /// </summary>
        private const string remoteaddress = "http://{0}:8000/NOAHBSIntegServer";
        /// <summary>
        /// Filled the same way as remoteaddress, but for the patient record transfer client built
        /// by GetPRTClient.
        /// </summary>
        private const string remoteaddressPRT = "http://{0}:8081/NOAHBSPatientRecordTransferIntegServer";

        /// <summary>
        /// Set only by the -c argument. It decides where client endpoints come from and whether the
        /// location box can be edited.
        /// </summary>
        private bool UseConfigFile = false;
        /// <summary>
        /// Derived in the constructor from the scheme of the service's own endpoint. GetWIClient
        /// and GetPRTClient read it only in config-file mode, to choose the endpoint names that
        /// start with HTTPS.
        /// </summary>
        private bool UseHttps = false;

        /// <summary>
        /// Shared by the two record-transfer handlers. It holds the last payload received from
        /// PatientRecordTransfer or read from a file for PatientRecordReceive.
        /// </summary>
        private byte[] data;

        /// <summary>
        /// A businesssystemuser value with this exact text turns an inbound row into a BESPID reset
        /// check instead of a plain import. LogDataFromNoah compares against it twice: once for the
        /// row label and once to trigger ResetExsistingBespids.
        /// </summary>
        private const string WsiRemove = "WSI Remove";

        /// <summary>
        /// Owns the context menu and the tooltip. Dispose releases it.
        /// </summary>
        private IContainer components;
        private Button btnExport;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ContextMenuStrip listViewContextMenu;
        private ToolStripMenuItem copyXMLToClipboardToolStripMenuItem;
        private ToolTip toolTip1;
        private ToolStripMenuItem validateXMLToolStripMenuItem;
        private Label label1;
        private TextBox txtNoahLocation;
        private ToolStripMenuItem saveToFileToolStripMenuItem;
        private SaveFileDialog saveFileDialog1;
        private ToolStripMenuItem sendXMLToNoahToolStripMenuItem;
        private Button NoahLocationUpdate;
        private Button button1;
        private Button btnBesQuery;
        private Button btnClearView;
        private Button btnMisc;
        private ToolStripMenuItem thisCallsForAnImageToolStripMenuItem;
        private PictureBox pictureBox1;
        private Button btnXml2Image;
        private OpenFileDialog openFileDialog1;
        private ToolStripMenuItem viewDataToolStripMenuItem;
        private Button bntPatientRecordTrans;
        private Button bntSetPR;
        private Button bntStartNoah;
        private Button bntStartNoahSetPatient;
        private Button bntSetpatientInNoah;
        private Button bntGetBespidFromPatient;
        private TextBox textBoxHelp;

        /// <summary>
        /// Collects the job id returned by each DoQuery call. The same list instance is handed to
        /// MiscForm, so ids added here are visible there.
        /// </summary>
        private readonly List<string> jobids = new List<string>();

        /// <summary>
        /// Starts as "png" and is overwritten with the type chosen in the image options dialog. It
        /// seeds that dialog the next time it opens, unless a registry value overrides it.
        /// </summary>
        string ImageType = "png";

        /// <summary>
        /// The constructor always replaces this value through SetNoahClientPlugInUrl. That method's
        /// fallback is the same text, so this initializer has no effect after construction.
        /// </summary>
        private string _RestService = "http://localhost:8081/NoahWebIntegrationGUIStart";  
        /// <summary>
        /// Holds the configured plug-in base URL, or the fallback when the key is missing.
        /// </summary>
        private string _RestServiceFromSettings = string.Empty;


        /// <summary>
        /// The order of steps matters. InitializeComponent must run first because every later step
        /// touches controls, and InterpretCmdLine must run before SetTextHelpTextBox and
        /// SetNoahLocationAndUpdateEnabled because both read UseConfigFile.
        /// </summary>
        public Form1()
        {
            log4net.l.log.InfoFormat("Form1.Form1: --------------------------------------------------------------------");
            log4net.l.log.InfoFormat("Form1.Form1: Starting NoahBSOtherEnd");
            InitializeComponent();

            InterpretCmdLine();

            SetTextHelpTextBox();

            Utility.WSIConformanceLevel = 1;

            // The machine name is only a default. A location stored in the registry replaces it a
            // few lines below.
            txtNoahLocation.Text = Environment.MachineName;

            SetNoahClientPlugInUrl();

            // CommonAppDataRegistry can be null, so the default stays. NoahLocationUpdate_Click
            // writes the value that is read here.
            if (Application.CommonAppDataRegistry != null)
            {
                txtNoahLocation.Text =
                    Application.CommonAppDataRegistry.GetValue("NoahLocation", txtNoahLocation.Text).ToString();
            }

            // The handler may be raised on a service thread, which is why LogDataFromNoah checks
            // InvokeRequired before touching the list.
            WebEngine.Instance.DataFromNoah += LogDataFromNoah;

            try
            {
                // The host builds its endpoints from the configuration entries for
                // NOAHBSWebOtherSide. Opening fails if that configuration is missing or its port
                // is taken, and the failure lands in the catch below.
                serviceHost = new ServiceHost(typeof(NOAHBSWebOtherSide));
                serviceHost.Open();
                foreach (ServiceEndpoint endpoint in serviceHost.Description.Endpoints)
                {
                    var address = endpoint.Address.ToString();
                    log4net.l.log.InfoFormat("Form1.Form1: address {0}", address);
                    address = address.ToLowerInvariant();
                    if (address.EndsWith("NoahBSOtherEnd".ToLowerInvariant()))
                    {
                        UseHttps = address.StartsWith("https".ToLowerInvariant());
                    }
                }

                log4net.l.log.InfoFormat("Form1.Form1: UseHttps {0}", UseHttps);

                // This runs inside the try. If the host fails to open, this call is skipped and
                // the location box and Update button stay enabled, as the designer leaves them,
                // even when -c was given.
                SetNoahLocationAndUpdateEnabled();
            }
            catch (Exception ex)
            {
                // The form still opens without a working service host; only outbound actions
                // remain usable.
                log4net.l.log.Error("Form1.Form1: ", ex);
            }
        }

        /// <summary>
        /// GetCommandLineArgs includes the program path as its first element, which never equals
        /// "-c". The comparison ignores case, so "-C" also works, and any other arguments are
        /// ignored.
        /// </summary>
        private void InterpretCmdLine()
        {
            string[] args = Environment.GetCommandLineArgs();
            foreach (string s in args)
            {
                if (s.ToLowerInvariant() == "-c")
                {
                    UseConfigFile = true;
                    break;
                }
            }
        }

        /// <summary>
        /// The text explains where endpoints come from in the current mode, so this must run after
        /// InterpretCmdLine has set UseConfigFile.
        /// </summary>
        private void SetTextHelpTextBox()
        {
            if (UseConfigFile)
            {
                textBoxHelp.Text = "Service and client endpoints are read from configuration file. If the service endpoint are HTTPS the client endpoint is also supposed to be HTTPS i.e. endpoint name starting with HTTPS are used.";
            }
            else
            {
                textBoxHelp.Text = "The service endpoint are read from the configuration file while the client endpoint is read from Noah Location.\n" +
                                   "In order to have all endpoints read from configuration file start the program with -c option.";
            }
        }


        /// <summary>
        /// In config-file mode the location box plays no part in building client endpoints, so both
        /// controls are disabled there.
        /// </summary>
        private void SetNoahLocationAndUpdateEnabled()
        {
            NoahLocationUpdate.Enabled = txtNoahLocation.Enabled = (!UseConfigFile);
        }

        /// <summary>
        /// Returns a new client on every call, and the caller must Close it. Without -c the address
        /// is rebuilt from txtNoahLocation.Text each time, so an edited location takes effect on
        /// the next call even before Update is pressed. For example, location "PC1" gives host PC1
        /// on port 8000.
        /// </summary>
        private NoahBusinessIntegrationWebInterfaceClient GetWIClient()
        {
            if (UseConfigFile)
            {
                return new NoahBusinessIntegrationWebInterfaceClient(UseHttps ? "HTTPS_BasicHttpBinding_INoahBusinessIntegrationWebInterface" : "BasicHttpBinding_INoahBusinessIntegrationWebInterface");
            }
            else
            {
                var epa =
                    new EndpointAddress(string.Format(remoteaddress, txtNoahLocation.Text));
                return new NoahBusinessIntegrationWebInterfaceClient(
                    new BasicHttpBinding(), epa);
            }
        }

        /// <summary>
        /// Without -c this still uses the named configuration endpoint for its binding settings and
        /// only replaces the address. That endpoint name must therefore exist in the configuration
        /// in both modes.
        /// </summary>
        private NoahBusinessPatientRecordTransferIntefaceClient GetPRTClient()
        {
            if (UseConfigFile)
            {
                return new NoahBusinessPatientRecordTransferIntefaceClient(UseHttps ? "HTTPS_BasicHttpBinding_INoahBusinessPatientRecordTransferInteface" : "BasicHttpBinding_INoahBusinessPatientRecordTransferInteface");
            }
            else
            {
                var epa =
                    new EndpointAddress(string.Format(remoteaddressPRT, txtNoahLocation.Text));
                return new NoahBusinessPatientRecordTransferIntefaceClient(
                    "BasicHttpBinding_INoahBusinessPatientRecordTransferInteface", epa);
            }
        }

        /// <summary>
        /// Matches the DataFromNoah event signature. Invoke is synchronous, so the raising thread
        /// waits until the row has been added on the UI thread; then the call recurses once on the
        /// UI thread, where InvokeRequired is false.
        /// </summary>
        private void LogDataFromNoah(string noahlocation, string noahuser, string businesssystemuser, int messageid,
          string data)
        {
            // Mono's service host does not use the UI thread's context: the callback comes on its own thread.
            if (InvokeRequired)
            {
                Invoke(new Action(() => LogDataFromNoah(noahlocation, noahuser, businesssystemuser, messageid, data)));
                return;
            }
            // The shown code only ever passes the xml type, so only that branch of the overload
            // below runs.
            LogDataFromNoah(noahlocation, noahuser, businesssystemuser, messageid, data, ListViewDataDataType.xml);
        }

        /// <summary>
        /// Only the xml type is handled. Any other type adds no row at all.
        /// </summary>
        private void LogDataFromNoah(string noahlocation, string noahuser, string businesssystemuser, int messageid,
           string data, ListViewDataDataType dt)
        {
            if (dt == ListViewDataDataType.xml)
            {
                string validationtext;
                // The validation text is discarded here. Only the pass/fail result is used, to
                // colour the data cell.
                bool bValidatedOk = WebEngine.Instance.ValidateImportData(data, out validationtext);

                var listViewItem = new ListViewItem(businesssystemuser != WsiRemove ? "Import" : "Checking for reset of BESPID");
                // Without this, the item's own style would override the red background set on the
                // data sub item below.
                listViewItem.UseItemStyleForSubItems = false;
                listViewItem.SubItems.Add(noahlocation);
                listViewItem.SubItems.Add(noahuser);
                listViewItem.SubItems.Add(businesssystemuser);

                // The sub items are ordered type, location, user, business-system user, data.
                // Every menu handler reads SubItems[4] and relies on this order.
                var dataSubItem = listViewItem.SubItems.Add(data);
                if (bValidatedOk == false)
                {
                    dataSubItem.BackColor = Color.Red;
                }
                listViewItem.ToolTipText = GetToolTipText(data);
                listView1.Items.Add(listViewItem);

                // The reset check runs after the inbound row is added, so any rows it produces
                // appear below that row.
                if (businesssystemuser == WsiRemove)
                {
                    ResetExsistingBespids(noahlocation, noahuser, businesssystemuser, messageid, data, bValidatedOk);
                }
            }
        }

        /// <summary>
        /// Used for outbound data and also for error text. Unlike the inbound logger it does no
        /// validation, no colouring and sets no tooltip.
        /// </summary>
        private void LogDataToNoah(string noahlocation, string noahuser, string businesssystemuser, int messageid,
                                   string data)
        {
            var listViewItem = new ListViewItem("Export");
            listViewItem.SubItems.Add(noahlocation);
            listViewItem.SubItems.Add(noahuser);
            listViewItem.SubItems.Add(businesssystemuser);
            listViewItem.SubItems.Add(data);
            listView1.Items.Add(listViewItem);
        }

        /// <summary>
        /// Its label is "Import", which is the only label that sendXMLToNoahToolStripMenuItem_Click
        /// will resend. Records fetched by bntPatientRecordTrans_Click use this so they can be sent
        /// on.
        /// </summary>
        private void LogDataToNoahImport(string noahlocation, string noahuser, string businesssystemuser, int messageid,
                                  string data)
        {
            var listViewItem = new ListViewItem("Import");
            listViewItem.SubItems.Add(noahlocation);
            listViewItem.SubItems.Add(noahuser);
            listViewItem.SubItems.Add(businesssystemuser);
            listViewItem.SubItems.Add(data);
            listView1.Items.Add(listViewItem);
        }

        /// <summary>
        /// The data column holds the BESPID that was passed to PatientUpdate.
        /// </summary>
        private void LogDataToNoahAutoPatientUpdate(string noahlocation, string noahuser, string businesssystemuser, int messageid,
                                  string data)
        {
            var listViewItem = new ListViewItem("Resetting BESPID");
            listViewItem.SubItems.Add(noahlocation);
            listViewItem.SubItems.Add(noahuser);
            listViewItem.SubItems.Add(businesssystemuser);
            listViewItem.SubItems.Add(data);
            listView1.Items.Add(listViewItem);
        }

        /// <summary>
        /// Acts only when IsBespidTobeUpdated returns true. It first logs a "Removing" row coloured
        /// like the inbound one, then calls PatientUpdate. Any failure, including one while
        /// creating the client, is logged and shown as a row with the exception text.
        /// </summary>
        private void ResetExsistingBespids(string noahlocation, string noahuser, string businesssystemuser, int messageid,
            string data, bool bValidatedOk)
        {
            string bespid = string.Empty;
            if (IsBespidTobeUpdated(data, ref bespid))
            {
                try
                {
                    using (NoahBusinessIntegrationWebInterfaceClient client = GetWIClient())
                    {
                        try
                        {
                            var listViewItem = new ListViewItem("Removing exsisting BESPID");
                            listViewItem.UseItemStyleForSubItems = false;
                            listViewItem.SubItems.Add(noahlocation);
                            listViewItem.SubItems.Add(noahuser);
                            listViewItem.SubItems.Add(businesssystemuser);
                            var dataSubItem = listViewItem.SubItems.Add(data);
                            if (bValidatedOk == false)
                            {
                                dataSubItem.BackColor = Color.Red;
                            }
                            listViewItem.ToolTipText = GetToolTipText(data);
                            listView1.Items.Add(listViewItem);

                            log4net.l.log.InfoFormat("Form1.ResetExsistingBespids: Calling client.PatientUpdate");

                            // Passes the BESPID with an empty string as the second value, where
                            // button1_Click_2 passes the user's second text box.
                            client.PatientUpdate(bespid, string.Empty);
                            LogDataToNoahAutoPatientUpdate(noahlocation, noahuser, businesssystemuser, 1,
                                               bespid);
                        }
                        finally
                        {
                            // The client is closed here, and the using block then disposes it.
                            if (client != null)
                            {
                                client.Close();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    log4net.l.log.Error("Form1.ResetExsistingBespids: ", ex);
                    LogDataToNoah(noahlocation, noahuser, businesssystemuser, 1, ex.ToString());
                }
            }
        }

        /// <summary>
        /// Returns true only for a BESPID that is new this session, non-empty, and not starting
        /// with "NOAH" in any case when it is longer than four characters. For example, "B77" gives
        /// true, a repeat of "B77" gives false, "noah12" gives false, and "NOAH" itself (length 4)
        /// gives true. The ref value is set before the empty and prefix checks, and a parse error
        /// is logged and gives false.
        /// </summary>
        private bool IsBespidTobeUpdated(string data, ref string bespid)
        {
            try
            {
                if (bespids == null)
                {
                    bespids = new List<string>();
                }


                XmlDocument doc = new XmlDocument();
                XmlNamespaceManager nameSpace = new XmlNamespaceManager(doc.NameTable);

                const string esns = "http://www.himsa.com/PatientExport/PatientExport";
                const string aesns = "http://www.himsa.com/Measurement/Audiogram";

                doc.LoadXml(data);
                nameSpace.AddNamespace("pt", esns);
                nameSpace.AddNamespace("aud", aesns);
                // Find Patients (element 'Patients')------------------------------------------
                foreach (XmlNode nodex in doc.ChildNodes)
                {
                    if (nodex.Name == "NOAHDataExchange")
                    {
                        foreach (XmlNode mynode in nodex.ChildNodes)
                        {
                            // An XPath starting with "//" searches the whole document whatever
                            // node it starts from, so every child finds the same first Patients
                            // element. The method returns on the first child if that element has a
                            // Patient; otherwise each child repeats the same empty search.
                            XmlNode node = mynode.SelectSingleNode("//pt:Patients", nameSpace);
                            if (node != null)
                            {
                                XmlNode nodePatient = node.SelectSingleNode("//pt:Patient", nameSpace);
                                if (nodePatient != null)
                                {
                                    // This is also a whole-document search, so it returns the
                                    // first BackEndSystemPatientId anywhere in the document.
                                    // GetElementData returns an empty string rather than null when
                                    // nothing matches.
                                    var BESPID =  GetElementData(nodePatient, "//pt:BackEndSystemPatientId", nameSpace);

                                    // Find returns null when the id is absent, and null never
                                    // equals BESPID because BESPID is never null. So the equality
                                    // test below means "already seen".
                                    var found = bespids.Find(item =>item == BESPID);
                                    if (found == BESPID)
                                    {
                                        return false;
                                    }

                                    // The id is recorded before the empty and prefix checks. An
                                    // empty or "NOAH…" id is therefore also remembered, and a
                                    // later message with the same id stops at the duplicate test.
                                    bespids.Add(BESPID);

                                    bespid = BESPID;
                                    if (BESPID == string.Empty)
                                    {
                                        return false;
                                    }

                                    // The strict greater-than means an id of exactly "NOAH" is not
                                    // tested against the prefix.
                                    if (BESPID.Length > 4)
                                    {
                                        string prefix = BESPID.Substring(0, 4);
                                        if ("NOAH" == prefix.ToUpper())
                                        {
                                            return false;
                                        }
                                    }

                                    return true;
                                }

                              
                                
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.l.log.Error("Form1.IsBespidTobeUpdated: ", ex);
              }
            return false;
        }

        /// <summary>
        /// Returns the InnerText of the first node matching the XPath, or an empty string when
        /// nothing matches. An invalid XPath or unknown prefix is swallowed and also gives an empty
        /// string.
        /// </summary>
        string GetElementData(XmlNode objNode, string ElementName, XmlNamespaceManager nameSpace)
        {
            try
            {
                XmlNode node = objNode.SelectSingleNode(ElementName, nameSpace);
                if (node != null)
                {
                    return node.InnerText;
                }
            }
            catch (Exception)
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Wired to the "Export 2 Noah" button. The dialog is prefilled with the current location,
        /// and its XML is sent with an empty first argument and "WSI" as the second. The success
        /// row takes its location from txtNoahLocation, while the error row takes it from the
        /// dialog's _Noahlocation.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            var exportForm = new ExportForm();
            NoahBusinessIntegrationWebInterfaceClient client = null;
            exportForm.textBox3.Text = txtNoahLocation.Text;
            if (exportForm.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    client = GetWIClient();
                    if (log4net.l.log.IsDebugEnabled)
                    {
                        log4net.l.log.DebugFormat("Form1.button1_Click: Calling client.ImportPatients");
                    }
                    client.ImportPatients("", "WSI", exportForm._XmlData);
                    LogDataToNoah(txtNoahLocation.Text, exportForm._BsUserid, exportForm._BsUserid, 1,
                                  exportForm._XmlData);
                }
                catch (Exception ex)
                {
                    log4net.l.log.Error("Form1.button1_Click: ", ex);
                    LogDataToNoah(exportForm._Noahlocation, exportForm._BsUserid, exportForm._BsUserid, 1,
                                  ex.ToString());
                }
                finally
                {
                    if (client != null)
                    {
                        client.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Closing the host here lets the form release the service endpoint before exit. A failure
        /// is only logged and does not cancel the close.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (serviceHost != null)
                {
                    serviceHost.Close();
                }
            }
            catch (Exception ex)
            {
                log4net.l.log.Error("Form1.Form1_FormClosing: ", ex);
            }
        }

        /// <summary>
        /// XmlBeautifier returns the text unchanged when it isn't XML, so non-XML rows are copied
        /// as they are.
        /// </summary>
        private void copyXMLToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 1)
            {
                string xml = XmlBeautifier(listView1.SelectedItems[0].SubItems[4].Text);
                Clipboard.SetData(DataFormats.StringFormat, xml);
            }
        }

        /// <summary>
        /// A single selection is guaranteed because MultiSelect is false, but the menu is still
        /// shown only when exactly one row is selected.
        /// </summary>
        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (listView1.SelectedItems.Count == 1)
                {
                    listViewContextMenu.Show(Control.MousePosition);
                }
            }
        }

        /// <summary>
        /// Runs the same validation as the inbound logger and shows the validator's message on
        /// failure. Non-XML rows, such as exception text, fail here.
        /// </summary>
        private void validateXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 1)
            {
                try
                {
                    string validationtext;
                    string data = listView1.SelectedItems[0].SubItems[4].Text;
                    if (!WebEngine.Instance.ValidateImportData(data, out validationtext))
                    {
                        MessageBox.Show(this,
                                        string.Format("Data did NOT validate to schema. {0}{1}", Environment.NewLine,
                                                      validationtext), "Data Validation", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(this, "Data validate OK to schema","Data Validation", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception ex)
                {
                    log4net.l.log.Error("Form1.validateXMLToolStripMenuItem_Click: ", ex);
                }
            }
        }

        /// <summary>
        /// The beautified text is parsed again, so a row that isn't XML throws and is only logged,
        /// and no file is written.
        /// </summary>
        private void saveToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 1)
            {
                try
                {
                    if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        var doc = new XmlDocument();
                        doc.LoadXml(XmlBeautifier(listView1.SelectedItems[0].SubItems[4].Text));
                        doc.Save(saveFileDialog1.FileName);
                    }
                }
                catch (Exception ex)
                {
                    log4net.l.log.Error("Form1.saveToFileToolStripMenuItem_Click: ", ex);
                }
            }
        }

        /// <summary>
        /// Only rows whose first column reads exactly "Import" are sent. For any other row a client
        /// is still created and closed without a call. The placeholder "1" arguments also fill the
        /// logged row.
        /// </summary>
        private void sendXMLToNoahToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NoahBusinessIntegrationWebInterfaceClient client = null;
            if (listView1.SelectedItems.Count == 1)
            {
                try
                {
                    client = GetWIClient();
                    if (listView1.SelectedItems[0].Text == "Import")
                    {
                        if (log4net.l.log.IsInfoEnabled)
                        {
                            log4net.l.log.InfoFormat("Form1.sendXMLToNoahToolStripMenuItem_Click: Calling client.ImportPatients");
                        }
                        client.ImportPatients("1", "1", listView1.SelectedItems[0].SubItems[4].Text);
                        LogDataToNoah("1", "1", "1", 1, listView1.SelectedItems[0].SubItems[4].Text);
                    }
                }
                catch (Exception ex)
                {
                    log4net.l.log.Error("Form1.sendXMLToNoahToolStripMenuItem_Click: ", ex);
                    LogDataToNoah("1", "1", "1", 1, ex.ToString());
                }
                finally
                {
                    if (client != null)
                    {
                        client.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the location for the next start. The clients already read
        /// txtNoahLocation.Text on every call.
        /// </summary>
        private void NoahLocationUpdate_Click(object sender, EventArgs e)
        {
            if (Application.CommonAppDataRegistry != null)
            {
                Application.CommonAppDataRegistry.SetValue("NoahLocation", txtNoahLocation.Text);
            }
        }

        /// <summary>
        /// Wired to the "Patient Update" button. Both text boxes are passed to PatientUpdate, and
        /// the row shows them joined by a semicolon, e.g. "B1;B2".
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            var exportForm = new PatientUpdate();
            NoahBusinessIntegrationWebInterfaceClient client = null;
            if (exportForm.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    client = GetWIClient();
                    if (log4net.l.log.IsInfoEnabled)
                    {
                        log4net.l.log.InfoFormat("Form1.button1_Click_2: Calling client.PatientUpdate");
                    }
                    client.PatientUpdate(exportForm.textBox1.Text, exportForm.textBox2.Text);
                    LogDataToNoah(txtNoahLocation.Text, "ABC", "8", 1, exportForm.textBox1.Text + ";" + exportForm.textBox2.Text);
                }
                catch (Exception ex)
                {
                    log4net.l.log.Error("Form1.button1_Click_2: ", ex);
                    LogDataToNoah(txtNoahLocation.Text, "ABC", "8", 1, ex.ToString());
                }
                finally
                {
                    if (client != null)
                    {
                        client.Close();
                    }
                }
            }
        }

        /// <summary>
        /// The job id returned by DoQuery is kept in jobids so that MiscForm can work with it
        /// later. An error is only logged and adds no row.
        /// </summary>
        private void btnBesQuery_Click(object sender, EventArgs e)
        {
            var query = new BesQuery();
            if (query.ShowDialog(this) == DialogResult.OK)
            {
                NoahBusinessIntegrationWebInterfaceClient client = null;
                try
                {
                    client = GetWIClient();
                    if (log4net.l.log.IsInfoEnabled)
                    {
                        log4net.l.log.InfoFormat("Form1.btnBesQuery_Click: Calling client.DoQuery");
                    }
                    string jobid = client.DoQuery("WSI Query1", query.QueryXml);
                    jobids.Add(jobid);
                }
                catch (Exception ex)
                {
                    log4net.l.log.Error("Form1.btnBesQuery_Click: ", ex);
                }
                finally
                {
                    if (client != null)
                    {
                        client.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Clears only the visible rows. The bespids and jobids lists are kept.
        /// </summary>
        private void btnClearView_Click(object sender, EventArgs e)
        {
            listView1.Items.Clear();
        }


        /// <summary>
        /// Re-indents XML with four spaces and platform newlines. Any parse or write error is
        /// logged and the input is returned unchanged.
        /// </summary>
        private static string XmlBeautifier(string xml)
        {
            try
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xml);

                using (var ms = new MemoryStream())
                {
                    var settings = new XmlWriterSettings
                                   {
                                       Encoding = Encoding.UTF8,
                                       Indent = true,
                                       IndentChars = "    ",
                                       NewLineChars = Environment.NewLine,
                                       NewLineHandling = NewLineHandling.Replace
                                   };

                    // LoadXml has already thrown for empty input, so ChildNodes[0] exists here. A
                    // leading processing-instruction node is dropped before writing.
                    if (xmlDoc.ChildNodes[0] is XmlProcessingInstruction)
                    {
                        xmlDoc.RemoveChild(xmlDoc.ChildNodes[0]);
                    }

                    using (var writer = XmlWriter.Create(ms, settings))
                    {
                        writer.Flush();
                        xmlDoc.Save(writer);
                        writer.Flush();

                        // The writer emits UTF-8 with a byte order mark. Creating the reader with
                        // BOM detection lets it skip those bytes instead of returning them as a
                        // leading character.
                        var sr = new StreamReader(ms, Encoding.UTF8, true);

                        // The reader reads nothing until ReadToEnd, so rewinding after it is
                        // created still makes it read from the start.
                        ms.Seek(0, SeekOrigin.Begin);
                        return sr.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.l.log.Error(ex);
                return xml;
            }
        }

        /// <summary>
        /// The client is passed into MiscForm, and the dialog is modal, so the client stays open
        /// exactly while the form is shown and is closed once it returns.
        /// </summary>
        private void btnMisc_Click(object sender, EventArgs e)
        {
            NoahBusinessIntegrationWebInterfaceClient client = null;
            try
            {
                client = GetWIClient();
                var q = new MiscForm(jobids, client);
                q.ShowDialog(this);
            }
            catch (Exception ex)
            {
                log4net.l.log.Error("Form1.btnMisc_Click: ", ex);
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        /// <summary>
        /// For each Action whose TypeOfData is Audiogram, the first child of its PublicData becomes
        /// a standalone document with an XML declaration. That document is sent base64-encoded to
        /// GetImageOfData, and the returned image is shown. With several audiograms, each image
        /// replaces the one before, and each save writes to the same file name, so the last one
        /// remains.
        /// </summary>
        private void thisCallsForAnImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 1)
            {
                try
                {
                    var data = listView1.SelectedItems[0].SubItems[4].Text;
                    XmlDocument doc = new XmlDocument();
                    XmlNamespaceManager nameSpace = new XmlNamespaceManager(doc.NameTable);
                    doc.LoadXml(data);
                    nameSpace.AddNamespace("", "http://www.himsa.com/XMLWrapper/XMLWrapper");
                    nameSpace.AddNamespace("pt", "http://www.himsa.com/PatientExport/PatientExport");
                    nameSpace.AddNamespace("aud", "http://www.himsa.com/Measurement/Audiogram");

                    // The dialog starts with the picture box size and the current ImageType.
                    // Registry values for the save name and image type then take precedence.
                    var settingsform = new ThatCallsForAnImageOptionsForm();
                    settingsform.imageheight = pictureBox1.Height;
                    settingsform.imagewidth = pictureBox1.Width;

                    settingsform.imagetype = ImageType;

                    if (Application.CommonAppDataRegistry != null)
                    {
                        settingsform.savefilename = Application.CommonAppDataRegistry.GetValue("ImageSaveName", settingsform.savefilename).ToString();
                        settingsform.imagetype = Application.CommonAppDataRegistry.GetValue("ImageType", settingsform.imagetype).ToString();
                    }

                    // Cancelling returns before anything is stored or sent. The registry is
                    // updated only after OK.
                    if (settingsform.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    if (Application.CommonAppDataRegistry != null)
                    {
                        Application.CommonAppDataRegistry.SetValue("ImageSaveName", settingsform.savefilename);
                        Application.CommonAppDataRegistry.SetValue("ImageType", settingsform.imagetype);
                    }

                    var detailNodeList = doc.SelectNodes("//pt:Action[pt:TypeOfData='Audiogram']/pt:PublicData", nameSpace);

                    if (detailNodeList != null && detailNodeList.Count > 0)
                    {
                        foreach (XmlNode xn in detailNodeList)
                        {
                            var doc2 = new XmlDocument();
                            var xmldecl = doc2.CreateXmlDeclaration("1.0", null, null);

                            // XmlDocument drops insignificant whitespace by default, so FirstChild
                            // is normally the measurement element itself and not a text node.
                            var node = xn.FirstChild;
                            var imported = doc2.ImportNode(node, true);

                            doc2.AppendChild(imported);
                            // The declaration is inserted after the element is appended, because
                            // InsertBefore needs DocumentElement to exist.
                            doc2.InsertBefore(xmldecl, doc2.DocumentElement);

                            NoahBusinessIntegrationWebInterfaceClient client = null;
                            Cursor oldcursor = Cursor;
                            try
                            {
                                // The previous cursor is restored in the finally block, even when
                                // the call throws.
                                Cursor = Cursors.WaitCursor;
                                client = GetWIClient();
                                using (var mstream = new MemoryStream())
                                {
                                    doc2.Save(mstream);
                                    ImageType = settingsform.imagetype;

                                if (log4net.l.log.IsInfoEnabled)
                                    {
                                        log4net.l.log.InfoFormat("Form1.thisCallsForAnImageToolStripMenuItem_Click: Calling client.GetImageOfData");
                                    }

                                    string str = client.GetImageOfData(1, 500, Convert.ToBase64String(mstream.ToArray()), settingsform.imageheight,
                                            settingsform.imagewidth, settingsform.imagedpi, ImageType,
                                            settingsform.imagelocale, settingsform.imagelocale, null);

                                    // An empty or whitespace reply is ignored silently: no image
                                    // is shown, no file is written and no message appears.
                                    if (!string.IsNullOrWhiteSpace(str))
                                    {
                                        var ba = Convert.FromBase64String(str);

                                        ShowImage(ba);

                                        if (!string.IsNullOrWhiteSpace(settingsform.savefilename))
                                        {
                                            try
                                            {
                                                // Only the extension is replaced, e.g. "aud.bmp"
                                                // with type "png" becomes "aud.png". The registry
                                                // already holds the name as it was typed.
                                                settingsform.savefilename = Path.ChangeExtension(settingsform.savefilename, settingsform.imagetype);
                                            using (var file = new FileStream(settingsform.savefilename, FileMode.Create))
                                            {
                                                file.Write(ba, 0, ba.Length);
                                            }
                                        }
                                        catch (Exception ex)
                                            {
                                                MessageBox.Show(ex.ToString(), "Save file", MessageBoxButtons.OK,
                                                                MessageBoxIcon.Error);
                                                log4net.l.log.Error("Form1.thisCallsForAnImageToolStripMenuItem_Click: ", ex);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.ToString(), "XML 2 Image", MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                log4net.l.log.Error("Form1.thisCallsForAnImageToolStripMenuItem_Click: ", ex);
                            }
                            finally
                            {
                                if (client != null)
                                {
                                    client.Close();
                                }
                                Cursor = oldcursor;
                            }
                        }
                    }
                    else
                    {
                        // Shown only when the selected row has no audiogram. Rows that fail to
                        // parse go to the outer catch instead.
                        MessageBox.Show(this, "Audiogram not found in data", "This calls for an image", MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    // A parse error, or any failure before the per-audiogram loop, becomes a list
                    // row, while failures inside the loop are shown in a message box.
                    log4net.l.log.Error("Form1.thisCallsForAnImageToolStripMenuItem_Click: ", ex);
                    LogDataToNoah("1", "1", "1", 1, ex.ToString());
                }
            }
        }

        /// <summary>
        /// Unlike the menu action, the file is chosen before the options dialog. A file whose root
        /// is an unprefixed NOAHDataExchange element is split into its audiograms; any other file
        /// is sent whole as a single image request.
        /// </summary>
        private void btnXml2Image_Click(object sender, EventArgs e)
        {
            try
            {
                if (openFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                var settingsform = new ThatCallsForAnImageOptionsForm();
                settingsform.imageheight = pictureBox1.Height;
                settingsform.imagewidth = pictureBox1.Width;
                settingsform.imagetype = ImageType;

                if (Application.CommonAppDataRegistry != null)
                {
                    settingsform.savefilename = Application.CommonAppDataRegistry.GetValue("ImageSaveName", settingsform.savefilename).ToString();
                    settingsform.imagetype = Application.CommonAppDataRegistry.GetValue("ImageType", settingsform.imagetype).ToString();
                }

                if (settingsform.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                if (Application.CommonAppDataRegistry != null)
                {
                    Application.CommonAppDataRegistry.SetValue("ImageSaveName", settingsform.savefilename);
                    Application.CommonAppDataRegistry.SetValue("ImageType", settingsform.imagetype);
                }

                XmlDocument doc = new XmlDocument();
                XmlNamespaceManager nameSpace = new XmlNamespaceManager(doc.NameTable);
                doc.Load(openFileDialog1.FileName);
                nameSpace.AddNamespace("", "http://www.himsa.com/XMLWrapper/XMLWrapper");
                nameSpace.AddNamespace("pt", "http://www.himsa.com/PatientExport/PatientExport");
                nameSpace.AddNamespace("aud", "http://www.himsa.com/Measurement/Audiogram");

                // The result of this lookup decides which of the two branches below handles the
                // file.
                var node1 = doc.SelectSingleNode("/NOAHDataExchange", nameSpace);

                if (node1 != null)
                {
                    var detailNodeList = doc.SelectNodes("//pt:Action[pt:TypeOfData='Audiogram']/pt:PublicData", nameSpace);

                    // An empty list sends nothing and shows no message, unlike the menu action.
                    if (detailNodeList != null)
                    {
                        foreach (XmlNode xn in detailNodeList)
                        {
                            var doc2 = new XmlDocument();
                            var xmldecl = doc2.CreateXmlDeclaration("1.0", null, null);

                            var node = xn.FirstChild;
                            var imported = doc2.ImportNode(node, true);

                            doc2.AppendChild(imported);
                            doc2.InsertBefore(xmldecl, doc2.DocumentElement);

                            NoahBusinessIntegrationWebInterfaceClient client = null;
                            Cursor oldcursor = Cursor;
                            try
                            {
                                Cursor = Cursors.WaitCursor;
                                client = GetWIClient();
                                using (var mstream = new MemoryStream())
                                {
                                    doc2.Save(mstream);
                                    ImageType = settingsform.imagetype;
                                    if (log4net.l.log.IsInfoEnabled)
                                    {
                                        log4net.l.log.InfoFormat("Form1.btnXml2Image_Click (1): Calling client.GetImageOfData");
                                    }
                                    string str = client.GetImageOfData(1, 500, Convert.ToBase64String(mstream.ToArray()),
                                                           settingsform.imageheight,
                                                           settingsform.imagewidth,
                                                            settingsform.imagedpi,
                                                           ImageType,
                                                            settingsform.imagelocale,
                                                            settingsform.imagelocale,
                                                           null);

                                    if (!string.IsNullOrWhiteSpace(str))
                                    {
                                        var ba= Convert.FromBase64String(str);

                                        ShowImage(ba);

                                        if (!string.IsNullOrWhiteSpace(settingsform.savefilename))
                                        {
                                            try
                                            {
                                                settingsform.savefilename = Path.ChangeExtension(settingsform.savefilename, settingsform.imagetype);
                                                using (var file = new FileStream(settingsform.savefilename, FileMode.Create))
                                                {
                                                    file.Write(ba, 0, ba.Length);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                MessageBox.Show(ex.ToString(), "Save file", MessageBoxButtons.OK,MessageBoxIcon.Error);
                                                log4net.l.log.Error("Form1.btnXml2Image_Click: ", ex);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.ToString(), "XML 2 Image", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                log4net.l.log.Error("Form1.btnXml2Image_Click: ", ex);
                            }
                            finally
                            {
                                if (client != null)
                                {
                                    client.Close();
                                }
                                Cursor = oldcursor;
                            }
                        }
                    }
                }
                else
                {
                    // The whole file is sent unchanged in structure, so a file that is already a
                    // single measurement document can be rendered directly.
                    NoahBusinessIntegrationWebInterfaceClient client = null;
                    Cursor oldcursor = Cursor;
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        client = GetWIClient();
                        if (log4net.l.log.IsInfoEnabled)
                        {
                            log4net.l.log.InfoFormat("Form1.btnXml2Image_Click");
                        }
                        using (var mstream = new MemoryStream())
                        {
                            // Saving writes the document's own declaration and encoding, and the
                            // resulting bytes are what get base64-encoded.
                            doc.Save(mstream);
                            ImageType = settingsform.imagetype;

                            var base64Data = Convert.ToBase64String(mstream.ToArray());

                            if (log4net.l.log.IsInfoEnabled)
                            {
                                log4net.l.log.InfoFormat("Form1.btnXml2Image_Click (2): Calling client.GetImageOfData");
                            }

                            string image = client.GetImageOfData(1, 500, base64Data, settingsform.imageheight, settingsform.imagewidth,
                                settingsform.imagedpi, ImageType,
                                settingsform.imagelocale, settingsform.imagelocale, null);

                            if (!string.IsNullOrWhiteSpace(image))
                            {
                                var ba = Convert.FromBase64String(image);

                                ShowImage(ba);

                                if (!string.IsNullOrWhiteSpace(settingsform.savefilename))
                                {
                                    try
                                    {
                                        settingsform.savefilename = Path.ChangeExtension(settingsform.savefilename, settingsform.imagetype);
                                        using (var file = new FileStream(settingsform.savefilename, FileMode.Create))
                                        {
                                            file.Write(ba, 0, ba.Length);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show(ex.ToString(), "Save file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        log4net.l.log.Error("Form1.btnXml2Image_Click: ", ex);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString(), "XML 2 Image", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        log4net.l.log.Error("Form1.btnXml2Image_Click: ", ex);
                    }
                    finally
                    {
                        if (client != null)
                        {
                            client.Close();
                        }
                        Cursor = oldcursor;
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.l.log.Error("Form1.btnXml2Image_Click: ", ex);
                LogDataToNoah("1", "1", "1", 1, ex.ToString());
            }
        }

        /// <summary>
        /// Shows the image in the picture box; its stream stays open while it is shown, and the image shown before is disposed.
        /// </summary>
        private void ShowImage(byte[] imageBytes)
        {
            var oldimage = pictureBox1.Image;
            // The MemoryStream is deliberately not disposed, since the image needs it while it is
            // shown.
            pictureBox1.Image = Image.FromStream(new MemoryStream(imageBytes));
            if (oldimage != null)
            {
                // The old image is disposed only after the new one is assigned, so the picture box
                // never paints a disposed image.
                oldimage.Dispose();
            }
        }

        /// <summary>
        /// The viewer is modeless, so each click opens another window showing the raw, unformatted
        /// text.
        /// </summary>
        private void viewDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 1)
            {
                try
                {
                    string data = listView1.SelectedItems[0].SubItems[4].Text;
                    var md = new DataViewer();
                    md.ShowText(data);
                    md.Show();
                }
                catch (Exception ex)
                {
                    log4net.l.log.Error("Form1.viewDataToolStripMenuItem_Click: ", ex);
                }
            }

        }

        /// <summary>
        /// Takes the first FirstName, LastName, TypeOfData and ActionDate found anywhere in the
        /// document. If at least one is present, the tooltip has two lines, with missing values
        /// left blank. For example, with only a first name X it reads "FirstName X, LastName ",
        /// then a new line, then "TypeOfData , ActionDate ". Invalid XML, or all four missing,
        /// gives an empty tooltip.
        /// </summary>
        private string GetToolTipText(string data)
        {
            string tooltip = string.Empty;
            try
            {
                string firstname = string.Empty;
                string lastname = string.Empty;
                string typeofdata = string.Empty;
                string datetime = string.Empty;


                XmlDocument doc = new XmlDocument();
                XmlNamespaceManager nameSpace = new XmlNamespaceManager(doc.NameTable);
                doc.LoadXml(data);
                nameSpace.AddNamespace("", "http://www.himsa.com/XMLWrapper/XMLWrapper");
                nameSpace.AddNamespace("pt", "http://www.himsa.com/PatientExport/PatientExport");
                nameSpace.AddNamespace("aud", "http://www.himsa.com/Measurement/Audiogram");

                var node = doc.SelectSingleNode("//pt:FirstName", nameSpace);
                if (node != null)
                {
                    firstname = node.InnerText;
                }

                node = doc.SelectSingleNode("//pt:LastName", nameSpace);
                if (node != null)
                {
                    lastname = node.InnerText;
                }

              node = doc.SelectSingleNode("//pt:TypeOfData", nameSpace);
                if (node != null)
                {
                    typeofdata = node.InnerText;
                }

                node = doc.SelectSingleNode("//pt:ActionDate", nameSpace);
                if (node != null)
                {
                    datetime = node.InnerText;
                }

                if(!string.IsNullOrEmpty(firstname) || !string.IsNullOrEmpty(lastname)|| !string.IsNullOrEmpty(typeofdata) ||  !string.IsNullOrEmpty(datetime))
                {
                    tooltip = string.Format("FirstName {0}, LastName {1}{2}TypeOfData {3}, ActionDate {4}",
                        firstname, lastname, Environment.NewLine, typeofdata, datetime);
                }
            }
            catch (Exception ex)
            {
                log4net.l.log.Error("Form1.GetToolTipText: ", ex);
            }
            return tooltip;
        }

        /// <summary>
        /// Asks for a BESPID and fetches the full record as bytes into the data field. The bytes
        /// are parsed as XML and logged as an "Import" row, so the record can be resent with the
        /// context menu. Cancelling, or entering an empty BESPID, logs an error row instead, and
        /// other failures show a message box.
        /// </summary>
        private void bntPatientRecordTrans_Click(object sender, EventArgs e)
        {
            NoahBusinessPatientRecordTransferIntefaceClient prtclient = null;
            try
            {
                var epa = new EndpointAddress(string.Format(remoteaddressPRT, txtNoahLocation.Text));
                prtclient = new NoahBusinessPatientRecordTransferIntefaceClient("BasicHttpBinding_INoahBusinessPatientRecordTransferInteface", epa);
                prtclient = GetPRTClient();

                string bestext = string.Empty;
                bespidForm bsform = new bespidForm();

                if (bsform.ShowDialog(this) == DialogResult.OK)
                {
                    bestext = bsform.Bestext;
                }

                if (!string.IsNullOrEmpty(bestext))
                {
                    data = prtclient.PatientRecordTransfer(bestext);

                    var doc = new XmlDocument();
                    var mstream = new MemoryStream(data);
                    doc.Load(mstream);
                    // InnerXml drops the original formatting, so the row holds the record on a
                    // single line.
                    LogDataToNoahImport(txtNoahLocation.Text, bestext, bestext, 1, doc.InnerXml);
                }
                else
                {
                    LogDataToNoah(txtNoahLocation.Text, bestext, bestext, 1, "Get Patient Full Record error");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (prtclient != null)
                {
                    prtclient.Close();
                }
            }
        }

        /// <summary>
        /// The file is read twice. First it is parsed as XML, so a malformed file throws before
        /// anything is sent; then its raw bytes are sent unchanged, including any byte order mark.
        /// Cancelling the file dialog sends nothing.
        /// </summary>
        private void bntSetPR_Click(object sender, EventArgs e)
        {
            NoahBusinessPatientRecordTransferIntefaceClient prtclient = null;
            try
            {
                var epa = new EndpointAddress(string.Format(remoteaddressPRT, txtNoahLocation.Text));
                prtclient = new NoahBusinessPatientRecordTransferIntefaceClient("BasicHttpBinding_INoahBusinessPatientRecordTransferInteface", epa);
                prtclient = GetPRTClient();

                //Select the input XML data
                XmlDocument doc = new XmlDocument();

                if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    doc.Load(openFileDialog1.FileName);
                    using (var sr = new StreamReader(openFileDialog1.FileName, Encoding.UTF8))
                    {
                        // The StreamReader has not read anything yet, so its base stream is still
                        // at the start of the file.
                        data = ReadFully(sr.BaseStream);
                    }

                    prtclient.PatientRecordReceive(txtNoahLocation.Text, "ABC", data);
                    LogDataToNoah("Patient Record Sendt To Noah", "ABC", "ABC", 1, doc.InnerXml);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (prtclient != null)
                {
                    prtclient.Close();
                }
            }
        }

        /// <summary>
        /// The buffer is sized to the whole stream, so a seekable stream is normally copied in one
        /// read, and the loop ends when Read returns 0. A zero-length stream gives a zero-length
        /// buffer, whose first Read returns 0, so the result is an empty array. Input must support
        /// Length.
        /// </summary>
        public byte[] ReadFully(Stream input)
        {
            byte[] buffer = new byte[input.Length];
            using (var ms = new MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        void SetNoahClientPlugInUrl()
        {
            // The ?? operator replaces only a missing key. A key present with an empty value is
            // kept, and the URI construction in the HTTP handlers then fails.
            _RestServiceFromSettings = ConfigurationManager.AppSettings["NoahClientPluginURL"] ?? "http://localhost:8081/NoahWebIntegrationGUIStart";
            _RestService = _RestServiceFromSettings;
        }


        

        /// <summary>
        /// Sends a request to the base URL plus "/noah4" and logs the response body. A failed
        /// request, or an error status, is logged as a row with only the exception message.
        /// </summary>
        private void bntStartNoah_Click(object sender, EventArgs e)
        {
            try
            {
                Uri address = new Uri(_RestService + "/noah4");
                HttpWebRequest request = WebRequest.Create(address) as HttpWebRequest;

                request.Method = "Get";
                using (WebResponse httpresponse = request.GetResponse())
                {
                    string thepage = string.Empty;
                    using (StreamReader reader = new StreamReader(httpresponse.GetResponseStream()))
                    {
                        thepage = reader.ReadToEnd();
                    }
                    LogDataToNoah("Request to start Noah is send", "ABC", "ABC", 1, thepage);
                }
            }
            catch (Exception err)
            {
                LogDataToNoah("Request to start Noah failed", "ABC", "ABC", 1, err.Message);
                log4net.l.log.Error("Form1.bntStartNoah_Click: ", err);
            }
        }

        private void bntStartNoahSetPatient_Click(object sender, EventArgs e)
        {
            try
            {
                bespidForm bsform = new bespidForm();

                if (bsform.ShowDialog(this) == DialogResult.OK)
                {
                    var thebespid = bsform.Bestext;
                    // The BESPID goes inside the parentheses of the path, e.g. "B7" gives
                    // ".../noah4/bespid(B7)". The request uses the default GET method.
                    Uri address = new Uri(_RestService + "/noah4/bespid(" + thebespid + ")");
                    HttpWebRequest request = WebRequest.Create(address) as HttpWebRequest;
                    WebResponse httpresponse = request.GetResponse();
                    string thepage = string.Empty;
                    using (StreamReader reader = new StreamReader(httpresponse.GetResponseStream()))
                    {
                        thepage = reader.ReadToEnd();
                    }
                    LogDataToNoah("Request to start Noah and set patient is send", "ABC", "ABC", 1, thepage);
                }
            }
            catch (Exception err)
            {
                LogDataToNoah("Request to start Noah and set patient failed", "ABC", "ABC", 1, err.Message);
                log4net.l.log.Error("Form1.bntStartNoahSetPatient_Click: ", err);
            }
        }

        /// <summary>
        /// Same pattern as bntStartNoahSetPatient_Click but with the "patient(...)" path, e.g. "B7"
        /// gives ".../noah4/patient(B7)".
        /// </summary>
        private void bntSetpatientInNoah_Click(object sender, EventArgs e)
        {
            try
            {
                bespidForm bsform = new bespidForm();

                if (bsform.ShowDialog(this) == DialogResult.OK)
                {
                    var thebespid = bsform.Bestext;

                    Uri address = new Uri(_RestService + "/noah4/patient(" + thebespid + ")");
                    HttpWebRequest request = WebRequest.Create(address) as HttpWebRequest;
                    request.Method = "Get";
                    WebResponse httpresponse = request.GetResponse();
                    string thepage = string.Empty;
                    using (StreamReader reader = new StreamReader(httpresponse.GetResponseStream()))
                    {
                        thepage = reader.ReadToEnd();
                    }
                    LogDataToNoah("Request to set patient in Noah", "ABC", "ABC", 1, thepage);
                }
            }
            catch (Exception err)
            {
                LogDataToNoah("Request to set patient in Noah failed", "ABC", "ABC", 1, err.Message);
                log4net.l.log.Error("Form1.bntSetpatientInNoah_Click: ", err);
            }
        }

        /// <summary>
        /// POSTs a JSON object with "firstname" and "lastname" properties to the
        /// "/patient/firstlastname" path; UploadString uses POST by default. Cancelling, or a blank
        /// or whitespace name, adds a row instead of sending. These rows go through the inbound
        /// logger, so they are labelled Import, validated as import XML and coloured by that
        /// result.
        /// </summary>
        private void bntGetBespidFromPatient_Click(object sender, EventArgs e)
        {
            try
            {
                FirstLastname flform = new FirstLastname();
                string firstname;
                string lastname;

                if (flform.ShowDialog(this) == DialogResult.OK)
                {
                    firstname = flform.FirstName;
                    lastname = flform.LastName;
                }
                else
                {
                    LogDataFromNoah("Get Bespid By patient first and last name", "", "", 0, "No name entered");
                    return;
                }

                if (string.IsNullOrWhiteSpace(firstname) || string.IsNullOrWhiteSpace(lastname))
                {
                    LogDataFromNoah("Get Bespid By patient first and last name", "", "", 0, "Names not valid");
                }
                else
                {
                    string baseUrl = _RestService + "/patient/firstlastname";

                    JObject jsonParam = new JObject();
                    jsonParam.Add("firstname", firstname);
                    jsonParam.Add("lastname", lastname);



                    WebClient webClient = new WebClient();
                    webClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    webClient.Encoding = Encoding.UTF8;
                    string aresult = webClient.UploadString(baseUrl, jsonParam.ToString());
                    LogDataFromNoah("Get Bespid By patient first and last name", "", "", 0, aresult);


                }
            }
            catch (Exception err)
            {
                LogDataToNoah("Failed to get Bespid", "ABC", "ABC", 1, err.Message);
                log4net.l.log.Error("Form1.bntGetBespidFromPatient_Click: ", err);
            }
        }

        /// <summary>
        /// Only the designer container is disposed here. The service host is closed in
        /// Form1_FormClosing instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires each button to its handler. btnExport runs button1_Click and
        /// button1 runs button1_Click_2. The list is a single-select, full-row details view whose
        /// five columns match the SubItems order the logging methods use, and the open file dialog
        /// starts with a default file name for the XML image actions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnExport = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.listViewContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyXMLToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.validateXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendXMLToNoahToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thisCallsForAnImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txtNoahLocation = new System.Windows.Forms.TextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.NoahLocationUpdate = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnBesQuery = new System.Windows.Forms.Button();
            this.btnClearView = new System.Windows.Forms.Button();
            this.btnMisc = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnXml2Image = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.bntPatientRecordTrans = new System.Windows.Forms.Button();
            this.bntSetPR = new System.Windows.Forms.Button();
            this.bntStartNoah = new System.Windows.Forms.Button();
            this.bntStartNoahSetPatient = new System.Windows.Forms.Button();
            this.bntSetpatientInNoah = new System.Windows.Forms.Button();
            this.bntGetBespidFromPatient = new System.Windows.Forms.Button();
            this.textBoxHelp = new System.Windows.Forms.TextBox();
            this.listViewContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(1015, 12);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 23);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "Export 2 Noah";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.button1_Click);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(3, 12);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(811, 671);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "MessageType";
            this.columnHeader1.Width = 86;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Noah Location";
            this.columnHeader2.Width = 103;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "NoahUser";
            this.columnHeader3.Width = 84;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "BusinessSystemUser";
            this.columnHeader4.Width = 144;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Data";
            this.columnHeader5.Width = 767;
            // 
            // listViewContextMenu
            // 
            this.listViewContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.listViewContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyXMLToClipboardToolStripMenuItem,
            this.validateXMLToolStripMenuItem,
            this.saveToFileToolStripMenuItem,
            this.sendXMLToNoahToolStripMenuItem,
            this.thisCallsForAnImageToolStripMenuItem,
            this.viewDataToolStripMenuItem});
            this.listViewContextMenu.Name = "listViewContextMenu";
            this.listViewContextMenu.Size = new System.Drawing.Size(232, 148);
            // 
            // copyXMLToClipboardToolStripMenuItem
            // 
            this.copyXMLToClipboardToolStripMenuItem.Name = "copyXMLToClipboardToolStripMenuItem";
            this.copyXMLToClipboardToolStripMenuItem.Size = new System.Drawing.Size(231, 24);
            this.copyXMLToClipboardToolStripMenuItem.Text = "Copy XML to clipboard";
            this.copyXMLToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyXMLToClipboardToolStripMenuItem_Click);
            // 
            // validateXMLToolStripMenuItem
            // 
            this.validateXMLToolStripMenuItem.Name = "validateXMLToolStripMenuItem";
            this.validateXMLToolStripMenuItem.Size = new System.Drawing.Size(231, 24);
            this.validateXMLToolStripMenuItem.Text = "Validate XML";
            this.validateXMLToolStripMenuItem.Click += new System.EventHandler(this.validateXMLToolStripMenuItem_Click);
            // 
            // saveToFileToolStripMenuItem
            // 
            this.saveToFileToolStripMenuItem.Name = "saveToFileToolStripMenuItem";
            this.saveToFileToolStripMenuItem.Size = new System.Drawing.Size(231, 24);
            this.saveToFileToolStripMenuItem.Text = "Save to file";
            this.saveToFileToolStripMenuItem.Click += new System.EventHandler(this.saveToFileToolStripMenuItem_Click);
            // 
            // sendXMLToNoahToolStripMenuItem
            // 
            this.sendXMLToNoahToolStripMenuItem.Name = "sendXMLToNoahToolStripMenuItem";
            this.sendXMLToNoahToolStripMenuItem.Size = new System.Drawing.Size(231, 24);
            this.sendXMLToNoahToolStripMenuItem.Text = "Send XML to Noah";
            this.sendXMLToNoahToolStripMenuItem.Click += new System.EventHandler(this.sendXMLToNoahToolStripMenuItem_Click);
            // 
            // thisCallsForAnImageToolStripMenuItem
            // 
            this.thisCallsForAnImageToolStripMenuItem.Name = "thisCallsForAnImageToolStripMenuItem";
            this.thisCallsForAnImageToolStripMenuItem.Size = new System.Drawing.Size(231, 24);
            this.thisCallsForAnImageToolStripMenuItem.Text = "This calls for an Image";
            this.thisCallsForAnImageToolStripMenuItem.Click += new System.EventHandler(this.thisCallsForAnImageToolStripMenuItem_Click);
            // 
            // viewDataToolStripMenuItem
            // 
            this.viewDataToolStripMenuItem.Name = "viewDataToolStripMenuItem";
            this.viewDataToolStripMenuItem.Size = new System.Drawing.Size(231, 24);
            this.viewDataToolStripMenuItem.Text = "View Data";
            this.viewDataToolStripMenuItem.Click += new System.EventHandler(this.viewDataToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1012, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Noah Location";
            // 
            // txtNoahLocation
            // 
            this.txtNoahLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNoahLocation.Location = new System.Drawing.Point(1015, 100);
            this.txtNoahLocation.Name = "txtNoahLocation";
            this.txtNoahLocation.Size = new System.Drawing.Size(100, 20);
            this.txtNoahLocation.TabIndex = 3;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xml";
            this.saveFileDialog1.FileName = "PublicData";
            this.saveFileDialog1.Filter = "Xml files|*.xml|All files|*.*";
            this.saveFileDialog1.Title = "Save file";
            // 
            // NoahLocationUpdate
            // 
            this.NoahLocationUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NoahLocationUpdate.Location = new System.Drawing.Point(1015, 127);
            this.NoahLocationUpdate.Name = "NoahLocationUpdate";
            this.NoahLocationUpdate.Size = new System.Drawing.Size(100, 23);
            this.NoahLocationUpdate.TabIndex = 4;
            this.NoahLocationUpdate.Text = "Update ";
            this.NoahLocationUpdate.UseVisualStyleBackColor = true;
            this.NoahLocationUpdate.Click += new System.EventHandler(this.NoahLocationUpdate_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(1015, 42);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "Patient Update";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // btnBesQuery
            // 
            this.btnBesQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBesQuery.Location = new System.Drawing.Point(1017, 168);
            this.btnBesQuery.Name = "btnBesQuery";
            this.btnBesQuery.Size = new System.Drawing.Size(100, 23);
            this.btnBesQuery.TabIndex = 6;
            this.btnBesQuery.Text = "BesQuery";
            this.btnBesQuery.UseVisualStyleBackColor = true;
            this.btnBesQuery.Click += new System.EventHandler(this.btnBesQuery_Click);
            // 
            // btnClearView
            // 
            this.btnClearView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearView.Location = new System.Drawing.Point(1015, 343);
            this.btnClearView.Name = "btnClearView";
            this.btnClearView.Size = new System.Drawing.Size(100, 23);
            this.btnClearView.TabIndex = 7;
            this.btnClearView.Text = "Clear";
            this.btnClearView.UseVisualStyleBackColor = true;
            this.btnClearView.Click += new System.EventHandler(this.btnClearView_Click);
            // 
            // btnMisc
            // 
            this.btnMisc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMisc.Location = new System.Drawing.Point(1017, 196);
            this.btnMisc.Name = "btnMisc";
            this.btnMisc.Size = new System.Drawing.Size(100, 23);
            this.btnMisc.TabIndex = 8;
            this.btnMisc.Text = "Misc";
            this.btnMisc.UseVisualStyleBackColor = true;
            this.btnMisc.Click += new System.EventHandler(this.btnMisc_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Location = new System.Drawing.Point(820, 372);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(297, 311);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // btnXml2Image
            // 
            this.btnXml2Image.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXml2Image.Location = new System.Drawing.Point(823, 343);
            this.btnXml2Image.Name = "btnXml2Image";
            this.btnXml2Image.Size = new System.Drawing.Size(140, 23);
            this.btnXml2Image.TabIndex = 11;
            this.btnXml2Image.Text = "XML 2 Image";
            this.btnXml2Image.UseVisualStyleBackColor = true;
            this.btnXml2Image.Click += new System.EventHandler(this.btnXml2Image_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "XML";
            this.openFileDialog1.FileName = "NoahAudiogram.xml";
            this.openFileDialog1.Filter = "\"XML files|*.xml";
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.Title = "XML File";
            // 
            // bntPatientRecordTrans
            // 
            this.bntPatientRecordTrans.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntPatientRecordTrans.Location = new System.Drawing.Point(823, 168);
            this.bntPatientRecordTrans.Name = "bntPatientRecordTrans";
            this.bntPatientRecordTrans.Size = new System.Drawing.Size(140, 23);
            this.bntPatientRecordTrans.TabIndex = 12;
            this.bntPatientRecordTrans.Text = "Get Full Patient Record";
            this.bntPatientRecordTrans.UseVisualStyleBackColor = true;
            this.bntPatientRecordTrans.Click += new System.EventHandler(this.bntPatientRecordTrans_Click);
            // 
            // bntSetPR
            // 
            this.bntSetPR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntSetPR.Location = new System.Drawing.Point(823, 197);
            this.bntSetPR.Name = "bntSetPR";
            this.bntSetPR.Size = new System.Drawing.Size(140, 23);
            this.bntSetPR.TabIndex = 13;
            this.bntSetPR.Text = "Set Full Patient Record";
            this.bntSetPR.UseVisualStyleBackColor = true;
            this.bntSetPR.Click += new System.EventHandler(this.bntSetPR_Click);
            // 
            // bntStartNoah
            // 
            this.bntStartNoah.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntStartNoah.Location = new System.Drawing.Point(823, 13);
            this.bntStartNoah.Name = "bntStartNoah";
            this.bntStartNoah.Size = new System.Drawing.Size(128, 23);
            this.bntStartNoah.TabIndex = 15;
            this.bntStartNoah.Text = "Start Noah";
            this.bntStartNoah.UseVisualStyleBackColor = true;
            this.bntStartNoah.Click += new System.EventHandler(this.bntStartNoah_Click);
            // 
            // bntStartNoahSetPatient
            // 
            this.bntStartNoahSetPatient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntStartNoahSetPatient.Location = new System.Drawing.Point(823, 43);
            this.bntStartNoahSetPatient.Name = "bntStartNoahSetPatient";
            this.bntStartNoahSetPatient.Size = new System.Drawing.Size(128, 44);
            this.bntStartNoahSetPatient.TabIndex = 16;
            this.bntStartNoahSetPatient.Text = "Start Noah\r\nSet Patient";
            this.bntStartNoahSetPatient.UseVisualStyleBackColor = true;
            this.bntStartNoahSetPatient.Click += new System.EventHandler(this.bntStartNoahSetPatient_Click);
            // 
            // bntSetpatientInNoah
            // 
            this.bntSetpatientInNoah.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntSetpatientInNoah.Location = new System.Drawing.Point(823, 93);
            this.bntSetpatientInNoah.Name = "bntSetpatientInNoah";
            this.bntSetpatientInNoah.Size = new System.Drawing.Size(128, 23);
            this.bntSetpatientInNoah.TabIndex = 17;
            this.bntSetpatientInNoah.Text = "Set Patient in Noah";
            this.bntSetpatientInNoah.UseVisualStyleBackColor = true;
            this.bntSetpatientInNoah.Click += new System.EventHandler(this.bntSetpatientInNoah_Click);
            // 
            // bntGetBespidFromPatient
            // 
            this.bntGetBespidFromPatient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntGetBespidFromPatient.Location = new System.Drawing.Point(823, 122);
            this.bntGetBespidFromPatient.Name = "bntGetBespidFromPatient";
            this.bntGetBespidFromPatient.Size = new System.Drawing.Size(128, 36);
            this.bntGetBespidFromPatient.TabIndex = 18;
            this.bntGetBespidFromPatient.Text = "Get Bespid From Patient";
            this.bntGetBespidFromPatient.UseVisualStyleBackColor = true;
            this.bntGetBespidFromPatient.Click += new System.EventHandler(this.bntGetBespidFromPatient_Click);
            // 
            // textBoxHelp
            // 
            this.textBoxHelp.Enabled = false;
            this.textBoxHelp.Location = new System.Drawing.Point(825, 236);
            this.textBoxHelp.Multiline = true;
            this.textBoxHelp.Name = "textBoxHelp";
            this.textBoxHelp.Size = new System.Drawing.Size(292, 84);
            this.textBoxHelp.TabIndex = 19;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1147, 695);
            this.Controls.Add(this.textBoxHelp);
            this.Controls.Add(this.bntGetBespidFromPatient);
            this.Controls.Add(this.bntSetpatientInNoah);
            this.Controls.Add(this.bntStartNoahSetPatient);
            this.Controls.Add(this.bntStartNoah);
            this.Controls.Add(this.bntSetPR);
            this.Controls.Add(this.bntPatientRecordTrans);
            this.Controls.Add(this.btnMisc);
            this.Controls.Add(this.btnBesQuery);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnClearView);
            this.Controls.Add(this.NoahLocationUpdate);
            this.Controls.Add(this.txtNoahLocation);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnXml2Image);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.listView1);
            this.Name = "Form1";
            this.Text = "Noah 4 Business integration Backend Simulator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.listViewContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Only xml is passed anywhere in the shown code. LogDataFromNoah has no branch for the
        /// other values, so they would add no row.
        /// </summary>
        private enum ListViewDataDataType
        {
            xml,
            json,
            text,
            unknown,
            error
        }
    }
}
