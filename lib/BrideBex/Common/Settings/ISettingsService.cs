using System;

namespace BrideBex.Common.Settings
{
    /// <summary>
    /// Reads and writes one settings object from a store.
    /// </summary>
    public interface ISettingsService<T> : IDisposable where T : class
    {
        /// <summary>
        /// The stored settings, or null when the store holds nothing to read.
        /// </summary>
        T Load();

        void Save(T settings);
    }
}
