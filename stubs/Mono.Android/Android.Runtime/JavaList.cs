// Stand-in for Mono.Android's JavaList: a non-generic IList view of a java.util.List of the stand-in VM.
using System;
using System.Collections;
using Java.Interop;

namespace Android.Runtime
{
    public class JavaList : IList
    {
        readonly IList list;

        JavaList(IList list)
        {
            this.list = list;
        }

        internal IList JavaObject => list;

        public static JavaList FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            var result = new JavaList((IList) JavaVM.Resolve(handle));
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaVM.DeleteRef(handle);
            return result;
        }

        /// <summary>A java.util.List with the items (the Java objects of peers); the same list for a JavaList.</summary>
        public static IntPtr ToLocalJniHandle(IList items)
        {
            if (items == null)
                return IntPtr.Zero;
            if (items is JavaList javaList)
                return JavaVM.NewRef(javaList.list);
            var copy = new ArrayList();
            foreach (var item in items)
                copy.Add(JavaVM.ToJava(item));
            return JavaVM.NewRef(copy);
        }

        public object this[int index] {
            get => JavaVM.ToManaged(list[index], typeof(object));
            set => list[index] = JavaVM.ToJava(value);
        }

        public int Count => list.Count;
        public bool IsFixedSize => false;
        public bool IsReadOnly => false;
        public bool IsSynchronized => false;
        public object SyncRoot => this;
        public int Add(object value) => list.Add(JavaVM.ToJava(value));
        public void Clear() => list.Clear();
        public bool Contains(object value) => list.Contains(JavaVM.ToJava(value));
        public int IndexOf(object value) => list.IndexOf(JavaVM.ToJava(value));
        public void Insert(int index, object value) => list.Insert(index, JavaVM.ToJava(value));
        public void Remove(object value) => list.Remove(JavaVM.ToJava(value));
        public void RemoveAt(int index) => list.RemoveAt(index);

        public void CopyTo(Array array, int index)
        {
            for (int i = 0; i < Count; i++)
                array.SetValue(this[i], index + i);
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
