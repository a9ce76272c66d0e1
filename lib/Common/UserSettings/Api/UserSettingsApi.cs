/*
 * Contract for reading application settings and registry-backed settings separately.
 */
namespace Common.UserSettings.Api
{
    public interface UserSettingsApi
    {
        AppSettings GetSettings();
        RegistrySettings GetRegistrySettings();
    }
}
