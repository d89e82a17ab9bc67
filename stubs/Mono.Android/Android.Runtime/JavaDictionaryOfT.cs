// Stand-in for Mono.Android's JavaDictionary<K, V>: copies a generic dictionary to a java.util.Map of the stand-in VM.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
    public static class JavaDictionary<K, V>
    {
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) =>
            JavaDictionary.ToLocalJniHandle(dictionary as IDictionary ?? (dictionary == null ? null : new Dictionary<K, V>(dictionary)));
    }
}
