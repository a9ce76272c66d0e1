using System;

namespace BrideBex.Common.Extensions.Attributes
{
    /// <summary>
    /// Attaches one double value to an enum member.
    /// </summary>
    public class DoubleAttribute : Attribute
    {
        public double Value { get; }

        public DoubleAttribute(double value)
        {
            Value = value;
        }
    }
}
