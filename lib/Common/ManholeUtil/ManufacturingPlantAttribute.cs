/*
 * Attribute that pairs a plant code with a contact email; both are readonly fields set only by the
 * constructor.
 */
using System;

namespace Common.ManholeUtil;

public class ManufacturingPlantAttribute : Attribute
{
    public readonly string Plant;
    public readonly string Email;

    public ManufacturingPlantAttribute(string plant, string email)
    {
        Plant = plant;
        Email = email;
    }
}
