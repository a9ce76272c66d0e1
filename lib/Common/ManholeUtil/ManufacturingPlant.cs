/*
 * Production plants, each with a description and an attribute holding its plant code and contact
 * email; UNKNOWN has neither attribute.
 */
using System.ComponentModel;

namespace Common.ManholeUtil;

using BrideBex.Common.Extensions.Enums;


public enum ManufacturingPlant
{
    [Description("71 CBP Brugg")]
    [ManufacturingPlantAttribute("71", "orders.plant-a@company.example")]
    CBP,

    [Description("11 CBM Lyss")]
    [ManufacturingPlantAttribute("11", "orders.plant-b@company.example")]
    CBM,

    UNKNOWN,
}
