// Stand-in for Mono.Android's XAPeerMembers: the JniPeerMembers of a bound Android class.
using System;
using Java.Interop;

namespace Android.Runtime
{
    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface = false)
            : base(jniPeerTypeName, managedPeerType)
        {
        }
    }
}
