/*
 * Adds loading from any stream to CsvData: the stream's whole text goes straight to LoadString,
 * with no per-line decryption.
 */
using BrideBex.Common.Data.Definitions;
using System.IO;

namespace BrideBex.Common.Data
{
    /// <inheritdoc cref="IStreamableCsvData{T}"/>
    public class StreamableCsvData<T> 
        : CsvData<T>
        , IStreamableCsvData<T>
        where T : class, new()
    {
        public StreamableCsvData(char delimiter = ';', int skip = 0) : base(delimiter, skip)
        {
        }

        public void LoadStream(Stream stream)
        {
            // Disposing the reader also closes the caller's stream.
            using (StreamReader reader = new StreamReader(stream))
            {
                var content = reader.ReadToEnd();
                LoadString(content);
            }
        }
    }
}
