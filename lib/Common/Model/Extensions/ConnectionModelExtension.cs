/*
 * Extension predicates that classify a ConnectionModel by its ConnectionType. The inlet and outlet
 * checks defer to ConnectionTypeExtension, so a main inlet or outlet also counts as an inlet or
 * outlet, while the two main checks each match a single value.
 */
using Common.Model.Elements.Base;
using Common.Model.Elements.Construction;

namespace Common.Model.Extensions
{
    public static class ConnectionModelExtension
    {
        public static bool IsOutlet(this ConnectionModel connection)
        {
            return connection.ConnectionType.IsOutlet();
        }

        public static bool IsInlet(this ConnectionModel connection)
        {
            return connection.ConnectionType.IsInlet();
        }

        public static bool IsMainOutlet(this ConnectionModel connection)
        {
            return ConnectionType.MainOutlet.Equals(connection.ConnectionType);
        }

        public static bool IsMainInlet(this ConnectionModel connection)
        {
            return ConnectionType.MainInlet.Equals(connection.ConnectionType);
        }
    }
}
