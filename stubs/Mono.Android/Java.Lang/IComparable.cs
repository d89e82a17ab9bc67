// Stand-in for java.lang.Comparable, which the Sanselan binding's App2Segment implements.
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Comparable", "", "Java.Lang.IComparableInvoker")]
    public interface IComparable : IJavaObject
    {
        [Register("compareTo", "(Ljava/lang/Object;)I", "")]
        int CompareTo(Java.Lang.Object another);
    }
}
