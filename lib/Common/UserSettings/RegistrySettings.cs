/*
 * Holds a registry-read release tag, defaulting to "Production" when not loaded.
 */
namespace Common.UserSettings
{
    public class RegistrySettings
    {
        public string ReleaseTag
        {
            get; set;
        } = "Production";
    }
}
