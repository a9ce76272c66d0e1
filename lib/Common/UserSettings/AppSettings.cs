using System;
using Common.ManholeUtil;

namespace Common.UserSettings
{
    /// <summary>
    /// Defaults below are what a missing or unreadable settings file yields, since the client then
    /// returns a fresh instance.
    /// </summary>
    public class AppSettings
    {
        public string PostalCode
        {
            get; set;
        } = "";

        public DateTime LastSyncDate
        {
            get; set;
        } = DateTime.MinValue;

        public ManufacturingPlant ManufacturingPlant
        {
            get; set;
        } = ManufacturingPlant.UNKNOWN;

        public bool Avor
        {
            get; set;
        } = false;

        public string ReleaseChannel
        {
            get; set;
        } = "production";


        /// <summary>
        /// Copies only PostalCode and ManufacturingPlant; an empty postal code or UNKNOWN in other
        /// counts as unset and keeps the current value, so UNKNOWN can never override another
        /// plant.
        /// </summary>
        public void TakeOver(AppSettings other)
        {
            // check for empty values
            if (!string.IsNullOrEmpty(other.PostalCode))
            {
                PostalCode = other.PostalCode;
            }
            if (!other.ManufacturingPlant.Equals(ManufacturingPlant.UNKNOWN))
            {
                ManufacturingPlant = other.ManufacturingPlant;
            }
        }
    }
}
