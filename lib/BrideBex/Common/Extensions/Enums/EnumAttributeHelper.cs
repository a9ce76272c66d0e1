using System;
using System.Linq;

namespace BrideBex.Common.Extensions.Enums
{
    public static class EnumAttributeHelper
    {
        /// <summary>
        /// Returns the attribute of type T on the enum member of <paramref name="value"/>, or null
        /// when the member has none (or the value names no member).
        /// </summary>
        public static T GetAttributeOfType<T>(this Enum value) where T : Attribute
        {
            var member = value.GetType().GetMember(value.ToString()).FirstOrDefault();
            return member?.GetCustomAttributes(typeof(T), false).OfType<T>().FirstOrDefault();
        }
    }
}
