// Stand-in for Android's ContextWrapper: a Context that hands its calls to a base context.
using System;

namespace Android.Content
{
    public class ContextWrapper : Context
    {
        Context _base;

        public ContextWrapper() { }
        public ContextWrapper(Context baseContext) { _base = baseContext; }
        public ContextWrapper(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

        public override Context BaseContext => _base ?? this;
        protected void AttachBaseContext(Context baseContext) { _base = baseContext; }
    }
}
