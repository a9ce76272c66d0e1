/*
 * An attribute with no members, usable only as a marker.
 */
using System;

namespace BrideBex.Common.Data
{
    public class CsvHeaderExtensionAttribute : Attribute
    {
    }
}
