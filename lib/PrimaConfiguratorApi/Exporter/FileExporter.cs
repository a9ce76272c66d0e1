/*
 * Renders a manhole's export entries to an XML string once, in the constructor, and writes that
 * string to disk on request. PrimaExporter supplies the entries, and each one becomes a
 * valueMapping element under fodImportMapping/mappings. The text stays in memory until Dispose
 * drops it, after which SaveToFile refuses to run.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Common.Model;
using PrimaConfiguratorApi;

namespace PrimaConfiguratorApi.Exporter
{
    public class FileExporter : IDisposable
    {
        private bool disposed = false;
        private readonly Encoding encoding = Encoding.UTF8;

        private StringBuilder xmlContent = new StringBuilder();

        public FileExporter(ManholeModel manhole, IExportDefaults defaults)
        {
            var exporter = new PrimaExporter(manhole, defaults);

            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings
                {
                    Indent = true,
                    Encoding = encoding,
                    IndentChars = "  "
                }))
                {
                    writer.WriteStartDocument();

                    writer.WriteStartElement("fodImportMapping");
                    writer.WriteStartElement("mappings");

                    // Entries appear in the order PrimaExporter yields them, and ToList runs every
                    // descriptor before any element is written.
                    exporter.GetIdentifiers().ToList().ForEach(entry =>
                    {
                        writer.WriteStartElement("valueMapping");
                        writer.WriteAttributeString("fodParameterName", entry.Identifier);
                        writer.WriteAttributeString("fodValue", entry.Value);
                        writer.WriteEndElement();
                    });

                    writer.WriteEndElement();
                    writer.WriteEndElement();

                    writer.WriteEndDocument();
                    writer.Flush();
                }

                // CloseOutput defaults to false, so the stream is still open after the writer is
                // disposed. Rewinding is needed because writing left the position at the end,
                // where ReadToEnd would return nothing.
                stream.Position = 0;
                using (var reader = new StreamReader(stream, encoding))
                {
                    xmlContent.Clear();
                    xmlContent.Append(reader.ReadToEnd());
                }
            }
        }

        public void SaveToFile(string path)
        {
            // After an explicit Dispose, xmlContent is null, so this check has to come first.
            if (disposed)
                throw new ObjectDisposedException(nameof(FileExporter));
                
            if (string.IsNullOrEmpty(path))
                throw new ArgumentNullException(nameof(path));
                
            // Overwrites any existing file; Encoding.UTF8 writes a byte order mark ahead of the
            // text.
            File.WriteAllText(path, xmlContent.ToString(), encoding);
        }

        /// <summary>
        /// The disposed flag turns repeat calls into no-ops. Only the explicit path drops the
        /// builder; the finalizer path just sets the flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    xmlContent.Clear();
                    xmlContent = null;
                }
                disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~FileExporter()
        {
            Dispose(false);
        }
    }
}
