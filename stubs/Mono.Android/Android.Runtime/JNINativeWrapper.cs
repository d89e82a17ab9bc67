// Stand-in for Mono.Android's JNINativeWrapper: the connector delegates are called as they are.
using System;

namespace Android.Runtime
{
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }
}
