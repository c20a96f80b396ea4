using System;
using System.Collections.Generic;
using System.Reflection;

namespace CyteTia.Framework
{
    /// <summary>
    /// Finds the fields and properties marked [Inject] on a type and its base types, once per type.
    /// </summary>
    static class InjectablesFinder
    {
        /// <summary>
        /// This is a plain Dictionary written without a lock, so calls must not run concurrently.
        /// </summary>
        private static Dictionary<Type, List<InjectableInfo>> m_Cache = new Dictionary<Type, List<InjectableInfo>>();

        /// <summary>
        /// Returns the cached list itself, so a caller that changes it changes the result for every
        /// later call.
        /// </summary>
        public static List<InjectableInfo> GetFieldAndPropertyInjectables(Type type)
        {
            List<InjectableInfo> infos;
            if (m_Cache.TryGetValue(type, out infos))
            {
                return infos;
            }

            infos = new List<InjectableInfo>();
            // DeclaredOnly with the base-type walk finds each member once, including private
            // members of base types that GetFields on the derived type would not return.
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            // Order: the most derived type first, and within each type its fields before its
            // properties.
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(flags))
                {
                    if (field.IsDefined(typeof(InjectAttribute), true))
                    {
                        // Copied into a local so each setter lambda captures its own field rather
                        // than a shared loop variable.
                        FieldInfo f = field;
                        infos.Add(new InjectableInfo { SourceName = f.Name, ContractType = f.FieldType, Setter = (target, value) => f.SetValue(target, value) });
                    }
                }
                foreach (PropertyInfo property in t.GetProperties(flags))
                {
                    if (property.IsDefined(typeof(InjectAttribute), true))
                    {
                        PropertyInfo p = property;
                        // A marked property without a setter is still listed; it fails only when
                        // the setter runs.
                        infos.Add(new InjectableInfo { SourceName = p.Name, ContractType = p.PropertyType, Setter = (target, value) => p.SetValue(target, value, null) });
                    }
                }
            }
            m_Cache[type] = infos;
            return infos;
        }
    }
}
