// Stand-in for the servers NoahBSOtherEnd talks to, not the real servers: the integration
// server, the patient-record-transfer service and the start service, in one console program.
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using NoahBSOtherEnd.NOAHBSPatientRecordTransferIntegServer;

namespace NoahServerStandIn
{
    static class Program
    {
        private static Store store;

        static void Main()
        {
            store = new Store(ConfigurationManager.AppSettings["CallbackAddress"]);

            var integration = new ServiceHost(store);
            integration.AddServiceEndpoint(typeof(INoahBusinessIntegrationWebInterface), new BasicHttpBinding(),
                ConfigurationManager.AppSettings["IntegrationServerAddress"]);
            integration.Open();

            var recordTransfer = new ServiceHost(store);
            recordTransfer.AddServiceEndpoint(typeof(INoahBusinessPatientRecordTransferInteface), new BasicHttpBinding(),
                ConfigurationManager.AppSettings["PatientRecordTransferAddress"]);
            recordTransfer.Open();

            // Under Mono the WCF host takes the port on every address, so the listener must too.
            var start = new Uri(ConfigurationManager.AppSettings["StartServiceUrl"]);
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("{0}://+:{1}{2}/", start.Scheme, start.Port, start.AbsolutePath.TrimEnd('/')));
            listener.Start();
            Console.WriteLine("Stand-in servers are listening");

            while (true)
            {
                var context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Answer(context, start.AbsolutePath.TrimEnd('/')));
            }
        }

        /// <summary>
        /// The start service: noah4, noah4/bespid(X) and noah4/patient(X) by GET, and
        /// patient/firstlastname by POST with the names as JSON.
        /// </summary>
        private static void Answer(HttpListenerContext context, string basePath)
        {
            string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).Substring(basePath.Length).Trim('/');
            string method = context.Request.HttpMethod.ToUpperInvariant();
            Console.WriteLine("{0} {1}", method, path);
            int status = 200;
            string reply;
            try
            {
                if (method == "GET" && path == "noah4")
                {
                    reply = "Noah is started";
                }
                else if (method == "GET" && path.StartsWith("noah4/bespid(") && path.EndsWith(")"))
                {
                    reply = SetPatient(path.Substring(13, path.Length - 14), "Noah is started with patient {0} set");
                }
                else if (method == "GET" && path.StartsWith("noah4/patient(") && path.EndsWith(")"))
                {
                    reply = SetPatient(path.Substring(14, path.Length - 15), "Patient {0} is set in Noah");
                }
                else if (method == "POST" && path == "patient/firstlastname")
                {
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }
                    var names = JObject.Parse(body);
                    var bespids = store.FindByName((string)names["firstname"], (string)names["lastname"]);
                    reply = new JObject { { "bespids", new JArray(bespids.ToArray<object>()) } }.ToString();
                    context.Response.ContentType = "application/json";
                }
                else
                {
                    status = 404;
                    reply = "Not found";
                }
            }
            catch (Exception ex)
            {
                status = 400;
                reply = ex.Message;
            }
            var bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.StatusCode = status;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static string SetPatient(string bespid, string format)
        {
            return string.Format(store.Find(bespid) != null ? format : "Patient {0} is unknown", bespid);
        }
    }
}
