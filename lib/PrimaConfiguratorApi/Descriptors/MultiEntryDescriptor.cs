/*
 * Hands entry building wholly to a supplied function, so one descriptor can yield any number of
 * entries, such as a block per connection.
 */
using System;
using System.Collections.Generic;
using Common.Model;

namespace PrimaConfiguratorApi.Descriptors
{
    internal class MultiEntryDescriptor : IDescriptor
    {
        private readonly Func<ManholeModel, IEnumerable<Entry>> Function;

        public MultiEntryDescriptor(Func<ManholeModel, IEnumerable<Entry>> function)
        {
            Function = function;
        }

        public IEnumerable<Entry> GetEntries(ManholeModel model)
        {
            return Function.Invoke(model);
        }
    }
}
