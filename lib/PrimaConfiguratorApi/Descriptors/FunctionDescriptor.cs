/*
 * Wraps a per-model calculation that yields one named entry. The typed constructors wrap int,
 * double and bool results in a string converter, formatted as Entry formats them, so GetEntries
 * deals only with strings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Common.Model;

namespace PrimaConfiguratorApi.Descriptors
{
    internal class FunctionDescriptor : IDescriptor
    {
        private readonly string Identifier;
        private readonly Func<ManholeModel, string> Function;

        public FunctionDescriptor(string identifier, Func<ManholeModel, string> func)
        {
            Identifier = identifier;
            Function = func;
        }

        public FunctionDescriptor(string identifier, Func<ManholeModel, int> func)
        {
            Identifier = identifier;
            Function = (model) => func.Invoke(model).ToString();
        }

        public FunctionDescriptor(string identifier, Func<ManholeModel, double> func)
        {
            Identifier = identifier;
            Function = (model) => func.Invoke(model).ToString(CultureInfo.InvariantCulture);
        }

        public FunctionDescriptor(string identifier, Func<ManholeModel, Boolean> func)
        {
            Identifier = identifier;
            Function = (model) => func.Invoke(model) ? "True" : "False";
        }

        public IEnumerable<Entry> GetEntries(ManholeModel model)
        {
            // The function runs here on each call, against the model passed in rather than a value
            // fixed at construction, and the result is always exactly one entry.
            return new List<Entry>() { new Entry(Identifier, Function.Invoke(model)) };
        }
    }
}
