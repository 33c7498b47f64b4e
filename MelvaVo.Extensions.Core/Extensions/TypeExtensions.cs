using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MelvaVo.Extensions.Core.Extensions
{
    /// <summary>
    /// Provides convenience or semantic extensions on System.Type
    /// </summary>
    public static class TypeExtensions
    {
        /// <summary>
        /// Determines and indicates where a class is decorated (has an applied) Attribute, specified using the TAttribute generic type parameter
        /// </summary>
        /// <param name="type">The type to check for the decoration</param>
        /// <typeparam name="TAttribute">The Attribute to check against</typeparam>
        public static bool IsDecoratedWith<TAttribute>(this Type type) where TAttribute : Attribute
        {
            // Any stops at the first matching attribute.
            return GetCustomAttributes<TAttribute>(type).Any();
        }

        private static IEnumerable<TAttribute> GetCustomAttributes<TAttribute>(Type type)
        {
            // inherit: false means an attribute applied only to a base class is not found; OfType
            // also matches attributes derived from TAttribute.
            return type.GetTypeInfo().GetCustomAttributes(inherit: false).OfType<TAttribute>();
        }
    }
}
