// Stand-in for the host program (GIS application): its enum helpers.
using System;
using System.Reflection;

namespace TeltaTro.Types
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Returns the attribute of type <typeparamref name="T"/> set on the enum type of the value,
        /// or null when there is none.
        /// </summary>
        public static T GetAttribute<T>(this Enum value) where T : Attribute
        {
            return value.GetType().GetCustomAttribute<T>();
        }
    }
}
