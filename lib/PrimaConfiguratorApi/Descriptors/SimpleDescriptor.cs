/*
 * Holds a name and a value fixed when the descriptor is constructed; GetEntries ignores the model
 * it is given and returns that one pair on every call. The typed constructors format values as
 * Entry does: "True" or "False" for bool, and invariant culture for double.
 */
using System.Collections.Generic;
using System.Globalization;
using Common.Model;

namespace PrimaConfiguratorApi.Descriptors
{
    internal class SimpleDescriptor : IDescriptor
    {
        private readonly string Identifier;
        private readonly string Value;

        public SimpleDescriptor(string identifier, string value)
        {
            Identifier = identifier;
            Value = value;
        }

        public SimpleDescriptor(string identifier, int value)
        {
            Identifier = identifier;
            Value = value.ToString();
        }

        public SimpleDescriptor(string identifier, double value)
        {
            Identifier = identifier;
            Value = value.ToString(CultureInfo.InvariantCulture);
        }

        public SimpleDescriptor(string identifier, bool value)
        {
            Identifier = identifier;
            Value = value ? "True" : "False";
        }

        public IEnumerable<Entry> GetEntries(ManholeModel model)
        {
            return new List<Entry>() { new Entry(Identifier, Value) };
        }
    }
}
