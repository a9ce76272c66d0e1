/*
 * Holds one settable Type value named EnumType, with no checks on it.
 */
using System;

namespace BrideBex.Common.EventFacade.CodeGen
{
    public class EventIdData
    {
        public Type EnumType { get; set; }
    }
}
