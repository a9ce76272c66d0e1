/*
 * Selects automatic, inlet or outlet handling, each member carrying a German display label through
 * Description.
 */
using System.ComponentModel;

namespace Common.Model.Elements.Base
{
    public enum BanquetRaiseTopType
    {
        [Description("Automatisch")]
        Automatisch = 0,
        [Description("Einlauf")]
        Inlet = 1,
        [Description("Auslauf")]
        Outlet = 2,
    }
}
