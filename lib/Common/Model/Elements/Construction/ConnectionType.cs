/*
 * Names four connection roles with values 0 to 3 and no display labels.
 */
namespace Common.Model.Elements.Construction
{
    public enum ConnectionType
    {
        Inlet = 0,
        Outlet = 1,
        MainInlet = 2,
        MainOutlet = 3,
    }
}
