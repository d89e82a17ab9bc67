// Stand-in for Mono.Android's JavaDictionary: copies an IDictionary to and from a java.util.Map of the stand-in VM.
using System;
using System.Collections;
using Java.Interop;

namespace Android.Runtime
{
    public static class JavaDictionary
    {
        /// <summary>
        /// This returns a Hashtable copy, so writes to it never reach the Java map, unlike
        /// Mono.Android, which returns a JavaDictionary wrapping the map.
        /// </summary>
        public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            var result = new Hashtable();
            foreach (DictionaryEntry entry in (IDictionary) JavaVM.Resolve(handle))
                result[JavaVM.ToManaged(entry.Key, typeof(object))] = JavaVM.ToManaged(entry.Value, typeof(object));
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaVM.DeleteRef(handle);
            return result;
        }

        public static IntPtr ToLocalJniHandle(IDictionary dictionary)
        {
            if (dictionary == null)
                return IntPtr.Zero;
            var map = new Hashtable();
            foreach (DictionaryEntry entry in dictionary)
                map[JavaVM.ToJava(entry.Key)] = JavaVM.ToJava(entry.Value);
            return JavaVM.NewRef(map);
        }
    }
}
