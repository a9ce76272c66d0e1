using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace BrideBex.Common.Settings
{
    /// <summary>
    /// Keeps the public properties of the settings as values of the key
    /// HKEY_CURRENT_USER\&lt;segment&gt;\&lt;segment&gt;..., one value per property name.
    /// </summary>
    public class RegistrySettings<T> : ISettingsService<T> where T : class, new()
    {
        private readonly string KeyPath;

        public RegistrySettings(IEnumerable<string> keyPath)
        {
            KeyPath = string.Join("\\", keyPath);
        }

        /// <summary>
        /// Null when the key does not exist; properties without a value keep their defaults.
        /// </summary>
        public T Load()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                if (key == null)
                    return null;
                T settings = new T();
                foreach (var property in typeof(T).GetProperties().Where(p => p.CanWrite))
                {
                    object value = key.GetValue(property.Name);
                    if (value != null)
                        property.SetValue(settings, Convert.ChangeType(value, property.PropertyType));
                }
                return settings;
            }
        }

        public void Save(T settings)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                foreach (var property in typeof(T).GetProperties().Where(p => p.CanRead))
                {
                    key.SetValue(property.Name, property.GetValue(settings)?.ToString() ?? string.Empty);
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
