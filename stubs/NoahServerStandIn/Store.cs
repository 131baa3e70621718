// Stand-in for the integration server and the patient-record-transfer service that
// NoahBSOtherEnd talks to; not the real servers. Records are kept in memory, keyed by BESPID.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Xml;
using NoahBSOtherEnd;
using NoahBSOtherEnd.NoahBSWeb;
using NoahBSOtherEnd.NOAHBSPatientRecordTransferIntegServer;

namespace NoahServerStandIn
{
    /// <summary>
    /// The operations of the integration server that the program calls, sync only.
    /// </summary>
    [ServiceContract(Namespace = "http://himsa.org")]
    public interface INoahBusinessIntegrationWebInterface
    {
        [OperationContract]
        void ImportPatients(string NoahLocation, string BusinessSystemUserId, string data);

        [OperationContract]
        void PatientUpdate(string OldBusinessSystemPatientId, string BusinessSystemPatientId);

        [OperationContract]
        string DoQuery(string BusinessSystemUserId, string data);

        [OperationContract]
        bool CancelJob(string jobid);

        [OperationContract]
        void HaltTransmitter(bool bHalt);

        [OperationContract]
        string GetImageOfData(int datatypecode, int dataformatcode, string publicdata, int height, int width, int dpi, string imagetype, int regioncode, int languagecode, Property[] additionalProperties);

        [OperationContract]
        int RequestWSIConformanceLevel(int requestlevel);

        [OperationContract]
        bool Resend(string jobid);

        [OperationContract]
        JobStatus[] Status(string jobid);
    }

    public class Record
    {
        public string Location;
        public string User;
        public string Data;
    }

    public class Message
    {
        public string JobId;
        public string BusinessUser;
        public string Bespid;
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class Store : INoahBusinessIntegrationWebInterface, INoahBusinessPatientRecordTransferInteface
    {
        public const string PatientNamespace = "http://www.himsa.com/PatientExport/PatientExport";
        private const string QueryNamespace = "http://www.privevex.com/BESQuery.xsd";

        private readonly Dictionary<string, Record> records = new Dictionary<string, Record>();
        private readonly Dictionary<string, Message[]> jobs = new Dictionary<string, Message[]>();
        private readonly List<Message> queue = new List<Message>();
        private readonly string callbackAddress;
        private bool halted;
        private int wsiLevel = 1;
        private int messageId;

        public Store(string callbackAddress)
        {
            this.callbackAddress = callbackAddress;
            new Thread(Transmit) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The BESPIDs of the patients in a document, with the element that holds each.
        /// </summary>
        private static IEnumerable<XmlElement> BespidElements(XmlDocument doc)
        {
            return doc.GetElementsByTagName("BackEndSystemPatientId", PatientNamespace).Cast<XmlElement>()
                .Where(e => e.InnerText.Length > 0);
        }

        private int Keep(string location, string user, string data)
        {
            var doc = Load(data);
            int count = 0;
            lock (records)
            {
                foreach (var e in BespidElements(doc))
                {
                    records[e.InnerText] = new Record { Location = location, User = user, Data = data };
                    count++;
                }
            }
            Console.WriteLine("Kept {0} patient(s) from {1}/{2}", count, location, user);
            return count;
        }

        public Record Find(string bespid)
        {
            lock (records)
            {
                Record record;
                return records.TryGetValue(bespid, out record) ? record : null;
            }
        }

        /// <summary>
        /// The BESPIDs of the kept patients with that first and last name.
        /// </summary>
        public List<string> FindByName(string firstname, string lastname)
        {
            lock (records)
            {
                return records.Where(r => HasName(r.Key, r.Value.Data, firstname, lastname)).Select(r => r.Key).ToList();
            }
        }

        private static bool HasName(string bespid, string data, string firstname, string lastname)
        {
            var doc = Load(data);
            var patient = BespidElements(doc).First(e => e.InnerText == bespid).ParentNode;
            return patient["FirstName", PatientNamespace]?.InnerText == firstname
                && patient["LastName", PatientNamespace]?.InnerText == lastname;
        }

        public void ImportPatients(string NoahLocation, string BusinessSystemUserId, string data)
        {
            Keep(NoahLocation, BusinessSystemUserId, data);
        }

        public void PatientUpdate(string OldBusinessSystemPatientId, string BusinessSystemPatientId)
        {
            lock (records)
            {
                Record record = Find(OldBusinessSystemPatientId);
                if (record == null)
                {
                    return;
                }
                records.Remove(OldBusinessSystemPatientId);
                if (!string.IsNullOrEmpty(BusinessSystemPatientId))
                {
                    var doc = Load(record.Data);
                    foreach (var e in BespidElements(doc).Where(e => e.InnerText == OldBusinessSystemPatientId).ToList())
                    {
                        e.InnerText = BusinessSystemPatientId;
                    }
                    record.Data = doc.OuterXml;
                    records[BusinessSystemPatientId] = record;
                }
            }
            Console.WriteLine("PatientUpdate {0} -> '{1}'", OldBusinessSystemPatientId, BusinessSystemPatientId);
        }

        public string DoQuery(string BusinessSystemUserId, string data)
        {
            var query = Load(data);
            var bespids = Texts(query, "BESPID", QueryNamespace);
            var types = Texts(query, "DataType", QueryNamespace);
            var starts = Texts(query, "StartDate", QueryNamespace).Select(Date).ToList();
            var ends = Texts(query, "EndDate", QueryNamespace).Select(Date).ToList();
            string jobid = Guid.NewGuid().ToString();
            Message[] messages;
            lock (records)
            {
                messages = records.Where(r => bespids.Count == 0 || bespids.Contains(r.Key))
                    .Select(r => new { Bespid = r.Key, Doc = Load(r.Value.Data) })
                    .Where(r => types.Count == 0 || Texts(r.Doc, "TypeOfData", PatientNamespace).Any(types.Contains))
                    .Where(r => starts.Count + ends.Count == 0 || Texts(r.Doc, "ActionDate", PatientNamespace).Select(Date)
                        .Any(d => starts.All(s => d >= s) && ends.All(e => d <= e)))
                    .Select(r => new Message { JobId = jobid, BusinessUser = BusinessSystemUserId, Bespid = r.Bespid })
                    .ToArray();
                jobs[jobid] = messages;
            }
            Console.WriteLine("DoQuery {0}: {1} record(s)", jobid, messages.Length);
            // Sent by the transmitter thread, never within this call: the reply is not held up by
            // the program's callback.
            Enqueue(messages);
            return jobid;
        }

        private static XmlDocument Load(string data)
        {
            var doc = new XmlDocument();
            doc.LoadXml(data);
            return doc;
        }

        private static DateTime Date(string text)
        {
            return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.Unspecified);
        }

        private static List<string> Texts(XmlDocument doc, string name, string ns)
        {
            return doc.GetElementsByTagName(name, ns).Cast<XmlElement>().Select(e => e.InnerText).Where(t => t.Length > 0).ToList();
        }

        private void Enqueue(IEnumerable<Message> messages)
        {
            lock (queue)
            {
                queue.AddRange(messages);
                Monitor.PulseAll(queue);
            }
        }

        /// <summary>
        /// Sends the queued messages to the program's callback service, one at a time, unless
        /// halted; a message that could not be sent stays first in the queue.
        /// </summary>
        private void Transmit()
        {
            var factory = new ChannelFactory<INoahBusinessIntegrationWebOtherSideInterface>(new BasicHttpBinding(), callbackAddress);
            while (true)
            {
                Message message;
                lock (queue)
                {
                    while (halted || queue.Count == 0)
                    {
                        Monitor.Wait(queue);
                    }
                    message = queue[0];
                }
                Record record = Find(message.Bespid);
                try
                {
                    if (record != null)
                    {
                        var channel = factory.CreateChannel();
                        channel.DataFromNoah(record.Location, record.User, message.BusinessUser, Interlocked.Increment(ref messageId), record.Data);
                        ((IClientChannel)channel).Close();
                        Console.WriteLine("Sent {0} of job {1}", message.Bespid, message.JobId);
                    }
                    lock (queue)
                    {
                        queue.Remove(message);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Sending to {0} failed: {1}", callbackAddress, ex.Message);
                    Thread.Sleep(1000);
                }
            }
        }

        public bool CancelJob(string jobid)
        {
            lock (queue)
            {
                queue.RemoveAll(m => m.JobId == jobid);
                lock (records)
                {
                    return jobs.Remove(jobid);
                }
            }
        }

        public void HaltTransmitter(bool bHalt)
        {
            lock (queue)
            {
                halted = bHalt;
                Monitor.PulseAll(queue);
            }
            Console.WriteLine("HaltTransmitter {0}", bHalt);
        }

        public int RequestWSIConformanceLevel(int requestlevel)
        {
            if (requestlevel >= 1 && requestlevel <= 9)
            {
                wsiLevel = requestlevel;
            }
            return wsiLevel;
        }

        public bool Resend(string jobid)
        {
            Message[][] resend;
            lock (records)
            {
                resend = jobs.Where(j => jobid == "" || j.Key == jobid).Select(j => j.Value).ToArray();
            }
            foreach (var messages in resend)
            {
                Enqueue(messages);
            }
            return resend.Length > 0;
        }

        public JobStatus[] Status(string jobid)
        {
            lock (queue)
            {
                lock (records)
                {
                    return jobs.Keys.Where(id => jobid == "" || id == jobid).Select(id =>
                    {
                        int queued = queue.Count(m => m.JobId == id);
                        return new JobStatus { jobid = id, pending = queued > 0, queued = queued };
                    }).ToArray();
                }
            }
        }

        /// <summary>
        /// A renderer is not had here: reads the data as XML, then draws a blank image of the asked size, dpi and type.
        /// </summary>
        public string GetImageOfData(int datatypecode, int dataformatcode, string publicdata, int height, int width, int dpi, string imagetype, int regioncode, int languagecode, Property[] additionalProperties)
        {
            try
            {
                using (var reader = XmlReader.Create(new MemoryStream(Convert.FromBase64String(publicdata))))
                {
                    new XmlDocument().Load(reader);
                }
            }
            catch (FormatException)
            {
                throw new FaultException("The public data is not base64");
            }
            catch (XmlException ex)
            {
                throw new FaultException("The public data is not XML: " + ex.Message);
            }
            var formats = new Dictionary<string, ImageFormat> { { "png", ImageFormat.Png }, { "jpeg", ImageFormat.Jpeg }, { "bmp", ImageFormat.Bmp }, { "gif", ImageFormat.Gif } };
            if (!formats.ContainsKey(imagetype))
            {
                throw new FaultException(string.Format("Image type {0} is not supported", imagetype));
            }
            using (var bitmap = new Bitmap(width, height))
            using (var stream = new MemoryStream())
            {
                bitmap.SetResolution(dpi, dpi);
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.White);
                }
                bitmap.Save(stream, formats[imagetype]);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        public byte[] PatientRecordTransfer(string BusinessSystemPatientId)
        {
            Record record = Find(BusinessSystemPatientId);
            if (record == null)
            {
                throw new FaultException(string.Format("Patient {0} is unknown", BusinessSystemPatientId));
            }
            return System.Text.Encoding.UTF8.GetBytes(record.Data);
        }

        public int PatientRecordReceive(string NoahLocation, string BusinessSystemUserId, byte[] patientData)
        {
            return Keep(NoahLocation, BusinessSystemUserId, System.Text.Encoding.UTF8.GetString(patientData));
        }
    }
}
