// Stand-in for java.lang.Integer: a boxed int, passed to the picker bindings where a value may be left unset (null).
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Number
    {
        readonly int value;

        public Integer(int value) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            this.value = value;
        }

        public int IntValue() => value;
    }
}
