// Stand-in for Mono.Android's TypeManager: the JNI-name-to-type tables a binding registers through __TypeRegistrations.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    public static class TypeManager
    {
        static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>>();

        public static void RegisterPackages(string[] packageNames, Converter<string, Type>[] lookups)
        {
            lock (packages) {
                // Registering a package a second time replaces its lookup in this stub.
                // Mono.Android keeps every lookup registered for a package.
                for (int i = 0; i < packageNames.Length; i++)
                    packages[packageNames[i]] = lookups[i];
            }
        }

        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var mapping in mappings) {
                if (mapping.Length > javaType.Length && mapping[javaType.Length] == ':' && mapping.StartsWith(javaType, StringComparison.Ordinal))
                    return mapping.Substring(javaType.Length + 1);
            }
            return null;
        }

        internal static Type Lookup(string javaType)
        {
            int slash = javaType.LastIndexOf('/');
            Converter<string, Type> lookup;
            lock (packages) {
                if (slash < 0 || !packages.TryGetValue(javaType.Substring(0, slash), out lookup))
                    return null;
            }
            return lookup(javaType);
        }
    }
}
