// Stand-in for Android's Intent flags.
using System;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x04000000,
        SingleTop = 0x20000000,
        NewTask = 0x10000000,
        ClearTask = 0x00008000,
        NoHistory = 0x40000000,
        NoAnimation = 0x00010000,
        ReorderToFront = 0x00020000,
        GrantReadUriPermission = 0x00000001,
    }
}
