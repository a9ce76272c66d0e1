/*
 * Sorts ConnectionType values into two directions: Outlet and MainOutlet count as outlets, and
 * Inlet and MainInlet count as inlets. Any other value is neither.
 */
using Common.Model.Elements.Construction;

namespace Common.Model.Extensions
{
    public static class ConnectionTypeExtension
    {
        public static bool IsOutlet(this ConnectionType connectionType)
        {
            return connectionType.Equals(ConnectionType.Outlet) || connectionType.Equals(ConnectionType.MainOutlet);
        }

        public static bool IsInlet(this ConnectionType connectionType)
        {
            return connectionType.Equals(ConnectionType.Inlet) || connectionType.Equals(ConnectionType.MainInlet);
        }
    }
}
