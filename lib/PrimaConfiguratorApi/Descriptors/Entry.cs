/*
 * Holds one exported name/value pair as text; the typed constructors turn bool into "True" or
 * "False", and int and double into their string forms.
 */
using System;
using System.Globalization;

namespace PrimaConfiguratorApi.Descriptors
{
    public sealed class Entry
    {
        public string Identifier { get; set; }
        public string Value { get; set; } = String.Empty;

        public Entry(string identifier, string value)
        {
            Identifier = identifier;
            Value = value;
        }

        public Entry(string identifier, bool value)
        {
            Identifier = identifier;
            Value = value ? "True" : "False";
        }

        public Entry(string identifier, int value)
        {
            Identifier = identifier;
            Value = value.ToString();
        }

        public Entry(string identifier, double value)
        {
            Identifier = identifier;
            // Invariant culture keeps the decimal separator a point, so 2.5 is written as "2.5"
            // whatever the machine's locale.
            Value = value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
