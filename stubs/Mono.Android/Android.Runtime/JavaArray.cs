// Stand-in for Mono.Android's JavaArray<T>: an IList<T> view of a Java array of the stand-in VM.
using System;
using System.Collections;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    public sealed class JavaArray<T> : IList<T>
    {
        readonly Array array;

        JavaArray(Array array)
        {
            this.array = array;
        }

        public static JavaArray<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            var result = new JavaArray<T>((Array) JavaVM.Resolve(handle));
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaVM.DeleteRef(handle);
            return result;
        }

        public static IntPtr ToLocalJniHandle(IList<T> value)
        {
            if (value == null)
                return IntPtr.Zero;
            if (value is JavaArray<T> view)
                return JavaVM.NewRef(view.array);
            var items = new T[value.Count];
            value.CopyTo(items, 0);
            return JNIEnv.NewArray(items);
        }

        public T this[int index] {
            get => (T) JavaVM.ToManaged(array.GetValue(index), typeof(T));
            set => array.SetValue(JavaVM.ToJava(value), index);
        }

        public int Count => array.Length;
        public bool IsReadOnly => false;
        public bool Contains(T item) => IndexOf(item) >= 0;

        public int IndexOf(T item)
        {
            for (int i = 0; i < Count; i++) {
                if (Equals(this[i], item))
                    return i;
            }
            return -1;
        }

        public void CopyTo(T[] target, int index)
        {
            for (int i = 0; i < Count; i++)
                target[index + i] = this[i];
        }

        public IEnumerator<T> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        // A Java array has a fixed length.
        public void Add(T item) => throw new NotSupportedException();
        public void Clear() => throw new NotSupportedException();
        public void Insert(int index, T item) => throw new NotSupportedException();
        public bool Remove(T item) => throw new NotSupportedException();
        public void RemoveAt(int index) => throw new NotSupportedException();
    }
}
