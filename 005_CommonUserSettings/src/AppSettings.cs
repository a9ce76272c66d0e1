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
        } = ManufacturingPlant.NANKANA;

        public bool Avor
        {
            get; set;
        } = false;

        public string ReleaseChannel
        {
            get; set;
        } = "production";


        /// <summary>
        /// Copies only PostalCode and ManufacturingPlant; an empty postal code or NANKANA in other
        /// counts as unset and keeps the current value, so NANKANA can never override another
        /// plant.
        /// </summary>
        public void TakeOver(AppSettings other)
        {
            // check for empty values
            if (!string.IsNullOrEmpty(other.PostalCode))
            {
                PostalCode = other.PostalCode;
            }
            if (!other.ManufacturingPlant.Equals(ManufacturingPlant.NANKANA))
            {
                ManufacturingPlant = other.ManufacturingPlant;
            }
        }
    }
}
