using System;
using System.Linq;
using System.Reflection;

namespace MultiF63xxDataLib
{
    /// <summary>
    /// Converts enum values to and from their names. Where several names share one value, GetName
    /// returns the name declared first, never an alias.
    /// </summary>
    public static class EnumHelper<T> where T : struct, Enum
    {
        /// <summary>
        /// Names in declaration order, with their values.
        /// </summary>
        private static readonly FieldInfo[] s_fields = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static)
                                                                .OrderBy(field => field.MetadataToken)
                                                                .ToArray();

        /// <summary>
        /// Returns the member with this name (any alias, exact case). Throws ArgumentException for
        /// an unknown name and ArgumentNullException for null.
        /// </summary>
        public static T Parse(string name)
        {
            return (T)Enum.Parse(typeof(T), name);
        }

        /// <summary>
        /// Returns the member with this numeric value.
        /// </summary>
        public static T Parse(ushort value)
        {
            return (T)Enum.ToObject(typeof(T), value);
        }

        /// <summary>
        /// Returns the first declared name of the value, or its number when no member has it.
        /// </summary>
        public static string GetName(T value)
        {
            foreach (FieldInfo field in s_fields)
            {
                if (value.Equals(field.GetValue(null)))
                {
                    return field.Name;
                }
            }
            return value.ToString();
        }
    }
}
