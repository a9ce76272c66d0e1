using System.Collections.Generic;

namespace BrideBex.Common.Data.Definitions
{
    /// <summary>
    /// Definition to read csv files (default type)
    /// </summary>
    public interface ICsvData<T>
    {
        /// <summary>
        /// all items which where read into
        /// </summary>
        IEnumerable<T> Data { get; }

        /// <summary>
        /// loads the entire files by File..read..stream etc
        /// </summary>
        /// <param name="path"> complete filename with extension</param>
        /// <exception cref="System.IO.FileNotFoundException">file does not exists</exception>
        /// <exception cref="System.Security.Cryptography.CryptographicException">A password was written to the file but the current CsvDataHelper.Password is not set or wrong.</exception>
        void LoadData(string path);
    }
}
