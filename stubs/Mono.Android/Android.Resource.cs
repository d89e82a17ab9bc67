// Stand-in for Android's framework resource ids (android.R) that the app uses.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android
{
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Home = 16908332;
            public const int Content = 16908290;
            public const int Text1 = 16908308;
            public const int Text2 = 16908309;
            public const int Icon = 16908294;
            public const int Empty = 16908292;
            public const int Message = 16908299;
        }

        public sealed class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }

        public sealed class Color
        {
            public const int Transparent = 17170445;
            public const int White = 17170443;
            public const int Black = 17170444;
        }

        static readonly Dictionary<string, int> Ids = typeof(Id).GetFields(BindingFlags.Public | BindingFlags.Static)
            .ToDictionary(f => char.ToLowerInvariant(f.Name[0]) + f.Name.Substring(1), f => (int)f.GetValue(null));

        internal static int Lookup(string reference)
        {
            var name = reference.Substring(reference.IndexOf('/') + 1).Replace("_", "");
            return Ids.FirstOrDefault(kv => string.Equals(kv.Key, name, System.StringComparison.OrdinalIgnoreCase)).Value;
        }

        internal static string NameOf(int id) => Ids.FirstOrDefault(kv => kv.Value == id).Key;
    }
}
