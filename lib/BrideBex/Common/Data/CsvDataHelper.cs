/*
 * Holds a static Password field shared across the process, null until some caller assigns it.
 */
using BrideBex.Common.Encryption;
using BrideBex.Common.Data.Attributes;
using BrideBex.Common.Data.Exceptions;

namespace BrideBex.Common.Data
{
    public static class CsvDataHelper
    {
        public static string Password = null;
    }
}
