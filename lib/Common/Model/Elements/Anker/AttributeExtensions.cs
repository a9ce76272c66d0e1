/*
 * Returns the type's first attribute of type T, inherited ones included, or null if there is none.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Common.Model.Elements.Anker
{
    public static class AttributeExtensions
    {
        public static T GetAttribute<T>(this Type type)
        {
            return (T)type.GetCustomAttributes(typeof(T), true).FirstOrDefault();

        }
    }
}
