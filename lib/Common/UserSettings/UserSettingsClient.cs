/*
 * Reads user settings from two sources: AppSettings from a settings file under the office folder
 * given at construction, and RegistrySettings from the fixed key path CALBELOR then ALLGEMEIN.
 * GetSettings goes through GetOfficeSettings to the path-based overload, which joins the folder
 * with the fixed relative file name. Each read builds a new settings service and falls back to a
 * default-constructed object when Load returns null.
 */
using System.Collections.Generic;
using System.IO;
using Common.UserSettings.Api;
using BrideBex.Common.Settings;

namespace Common.UserSettings
{
    /// <summary>
    /// Client for reading the user settings from the settings files
    /// </summary>
    public class UserSettingsClient : UserSettingsApi
    {
        /// <summary>
        /// Relative path appended to the office folder, e.g. officePath "X:\Office" gives
        /// "X:\Office\CALBELOR/Kanaltool/plugin-settings.json".
        /// </summary>
        private const string SETTINGS_FILE_NAME = "CALBELOR/Kanaltool/plugin-settings.json";

        private readonly string OfficePath;

        /// <summary>
        /// officePath is stored unchecked; a null value only fails later, when Path.Combine throws
        /// during a load.
        /// </summary>
        public UserSettingsClient(string officePath)
        {
            OfficePath = officePath;
        }

        public AppSettings GetSettings()
        {
            var officeSettings = GetOfficeSettings();
            return officeSettings;

        }

        private AppSettings GetOfficeSettings()
        {
            return GetSettings(OfficePath);
        }

        /// <summary>
        /// A null Load result yields default AppSettings, with the production release channel and
        /// the UNKNOWN plant.
        /// </summary>
        private AppSettings GetSettings(string path)
        {
            var settingsFullPath = Path.Combine(path, SETTINGS_FILE_NAME);
            ISettingsService<AppSettings> settingsService = new FileSettings<AppSettings>(settingsFullPath);
            var settings = settingsService.Load();
            if (settings != null)
            {
                return settings;
            }

            return new AppSettings();
        }

        /// <summary>
        /// Writes to the same combined path that the reading overload loads from.
        /// </summary>
        private void StoreFileSettings(string path, AppSettings settings)
        {
            var settingsFullPath = Path.Combine(path, SETTINGS_FILE_NAME);
            ISettingsService<AppSettings> settingsService = new FileSettings<AppSettings>(settingsFullPath);
            settingsService.Save(settings);
        }

        /// <summary>
        /// Key path segments in order, read as CALBELOR then ALLGEMEIN.
        /// </summary>
        private IEnumerable<string> GetRegistryPath()
        {
            return new List<string>()
            {
                "CALBELOR",
                "ALLGEMEIN"
            };
        }

        public RegistrySettings GetRegistrySettings()
        {
            // The using block disposes the registry service on every exit, including the early
            // return of loaded settings.
            using (ISettingsService<RegistrySettings> settingsService = new RegistrySettings<RegistrySettings>(GetRegistryPath()))
            {
                var settings = settingsService.Load();
                if (settings != null)
                {
                    return settings;
                }

            }

            // Reached only when Load returned null, so callers always get an object whose release
            // tag defaults to Production.
            return new RegistrySettings();
        }
    }
}
