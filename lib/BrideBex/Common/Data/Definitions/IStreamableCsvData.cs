using System.Collections.Generic;
using System.IO;

namespace BrideBex.Common.Data.Definitions
{
    /// <summary>
    /// Definition to read csv files (load explicit by stream)
    /// </summary>
    public interface IStreamableCsvData<T>
    {
        /// <summary>
        /// all items which where read into
        /// </summary>
        IEnumerable<T> Data { get; }

        /// <summary>
        /// loads the entire content from the stream
        /// </summary>
        /// <param name="stream">stream with the csv content</param>
        void LoadStream(Stream stream);
    }
}
