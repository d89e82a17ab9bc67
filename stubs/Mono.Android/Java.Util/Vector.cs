// Stand-in for java.util.Vector: the list of handlers the picker bindings hand to their dialogs.
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Util
{
    [Register("java/util/Vector", DoNotGenerateAcw = true)]
    public class Vector : Java.Lang.Object
    {
        readonly List<Java.Lang.Object> items = new List<Java.Lang.Object>();

        public bool Add(Java.Lang.Object item)
        {
            items.Add(item);
            return true;
        }

        public int Size() => items.Count;

        public Java.Lang.Object Get(int location) => items[location];
    }
}
