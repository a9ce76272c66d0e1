/*
 * Declares two attribute classes that have no members or behavior of their own.
 */
using System;

namespace BrideBex.Common.EventFacade.Attribute {
    public class UIEventAttribute : System.Attribute {

    }

    public class PythonEventAttribute : System.Attribute { }
}
