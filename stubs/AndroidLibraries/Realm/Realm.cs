// Stand-in for Realm (the mobile database): the app declares its objects and opens the default realm; it keeps
// nothing on this device.
using System;

namespace Realms
{
    public class Realm
    {
        public static Realm GetInstance() => new Realm();
    }

    public class RealmObject
    {
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PrimaryKeyAttribute : Attribute
    {
    }
}
