using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace NoahBSOtherEnd
{
    /// <summary>
    /// The shared engine behind the callback service: hands the data the server sends on to the
    /// one who listens, and checks import data against the schema files beside the exe.
    /// </summary>
    public class WebEngine
    {
        public static readonly WebEngine Instance = new WebEngine();

        /// <summary>
        /// Called with the arguments of every DataFromNoah call the callback service receives.
        /// </summary>
        public Action<string, string, string, int, string> DataFromNoah;

        /// <summary>
        /// True when the data is valid to the schema; else false, with the messages (line and
        /// position first) in validationtext.
        /// </summary>
        public bool ValidateImportData(string data, out string validationtext)
        {
            var messages = new StringBuilder();
            var settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.xsd"))
            {
                settings.Schemas.Add(null, file);
            }
            settings.ValidationEventHandler += (sender, e) =>
                messages.AppendFormat("Line {0}, position {1}: {2}{3}", e.Exception.LineNumber, e.Exception.LinePosition, e.Message, Environment.NewLine);
            try
            {
                using (var reader = XmlReader.Create(new StringReader(data), settings))
                {
                    while (reader.Read())
                    {
                    }
                }
            }
            catch (XmlException ex)
            {
                messages.AppendLine(ex.Message);
            }
            validationtext = messages.ToString();
            return messages.Length == 0;
        }
    }
}
