/*
 * Tests that pin how user settings are read and merged: a JSON settings file under a given root
 * folder, a release tag in the current user's registry, AppSettings.TakeOver, and the DoubleHelper
 * text converter.
 */
using System.IO;
using Common.ManholeUtil;
using Common.UserSettings;
using Converters;
using Microsoft.Win32;
using Xunit;

namespace ManholeConfigurator.Tests.Settings
{
    public class UserSettingsTests
    {
        [Fact]
        public void SettingsAreReadFromTheOfficeFolder()
        {
            using (var temp = new TempFolder())
            {
                var client = new UserSettingsClient(temp.Path);
                var defaults = client.GetSettings();
                // With no settings file, the client yields an empty postal code, an UNKNOWN plant
                // and the "production" channel.
                Assert.Equal(("", ManufacturingPlant.UNKNOWN, "production"), (defaults.PostalCode, defaults.ManufacturingPlant, defaults.ReleaseChannel));

                temp.Write("CALBELOR/Kanaltool/plugin-settings.json", "{ \"PostalCode\": \"5200\", \"ManufacturingPlant\": 1, \"Avor\": true }");
                // The same client picks up the newly written file, so GetSettings reads it again
                // on each call; plant number 1 maps to CBM.
                var settings = client.GetSettings();
                Assert.Equal(("5200", ManufacturingPlant.CBM, true), (settings.PostalCode, settings.ManufacturingPlant, settings.Avor));

                File.WriteAllText(Path.Combine(temp.Path, "CALBELOR/Kanaltool/plugin-settings.json"), "{ not json");
                // Malformed JSON falls back to the defaults instead of throwing.
                Assert.Equal("", client.GetSettings().PostalCode);
            }
        }

        [Fact]
        public void ReleaseTagIsReadFromTheRegistry()
        {
            var client = new UserSettingsClient(Path.GetTempPath());
            // This test edits the real current-user registry; false lets the delete pass when the
            // tree does not exist, and the default tag is "Production" with a capital P.
            Registry.CurrentUser.DeleteSubKeyTree("CALBELOR", false);
            Assert.Equal("Production", client.GetRegistrySettings().ReleaseTag);
            try
            {
                using (var key = Registry.CurrentUser.CreateSubKey(@"CALBELOR\ALLGEMEIN"))
                {
                    // An existing key without a ReleaseTag value still gives the default.
                    Assert.Equal("Production", client.GetRegistrySettings().ReleaseTag);
                    key.SetValue("ReleaseTag", "Beta");
                }
                Assert.Equal("Beta", client.GetRegistrySettings().ReleaseTag);
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree("CALBELOR", false);
            }
        }

        [Fact]
        public void TakeOverKeepsValuesThatCountAsUnset()
        {
            var current = new AppSettings { PostalCode = "5200", ManufacturingPlant = ManufacturingPlant.CBP, Avor = true };
            // Avor false and unset text and plant count as unset, so nothing is overwritten.
            current.TakeOver(new AppSettings { Avor = false });
            Assert.Equal(("5200", ManufacturingPlant.CBP, true), (current.PostalCode, current.ManufacturingPlant, current.Avor));
            // A non-empty postal code and a set plant do replace the current values.
            current.TakeOver(new AppSettings { PostalCode = "3250", ManufacturingPlant = ManufacturingPlant.CBM });
            Assert.Equal(("3250", ManufacturingPlant.CBM), (current.PostalCode, current.ManufacturingPlant));
        }

        [Theory]
        [InlineData("", 0.0)]
        [InlineData("1,5", 1.5)]
        [InlineData("1,2,3", 1.2)]
        [InlineData("1.2.3", 1.2)]
        [InlineData("abc", 0.0)]
        public void NumberTextIsReadBack(string text, double expected)
        {
            Assert.Equal(expected, new DoubleHelper().ConvertBack(text, null));
        }

        [Fact]
        public void LoneMinusStaysAndValuesAreShownAsText()
        {
            var helper = new DoubleHelper();
            // A lone minus comes back as the char '-' itself, not as a number.
            Assert.Equal('-', helper.ConvertBack("-", null));
            Assert.Equal("3", helper.Convert(3));
        }
    }
}
