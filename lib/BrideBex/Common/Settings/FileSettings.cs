using System.IO;
using Newtonsoft.Json;

namespace BrideBex.Common.Settings
{
    /// <summary>
    /// Keeps the settings as JSON in one file.
    /// </summary>
    public class FileSettings<T> : ISettingsService<T> where T : class
    {
        private readonly string Path;

        public FileSettings(string path)
        {
            Path = path;
        }

        /// <summary>
        /// Null when the file is missing or holds no readable JSON.
        /// </summary>
        public T Load()
        {
            if (!File.Exists(Path))
                return null;
            try
            {
                return JsonConvert.DeserializeObject<T>(File.ReadAllText(Path));
            }
            catch (JsonException)
            {
                return null;
            }
        }

        public void Save(T settings)
        {
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)));
            File.WriteAllText(Path, JsonConvert.SerializeObject(settings, Formatting.Indented));
        }

        public void Dispose()
        {
        }
    }
}
