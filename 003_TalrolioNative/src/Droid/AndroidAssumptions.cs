/*
 * Holds two public string constants: a route key and a memory-named variant of it.
 */
namespace Talrolio.Native.Droid {
    public class AndroidAssumptions {
        public const string ROUTE_KEY = "core_route";
        public const string ROUTE_KEY_VIA_MEMORY = "core_route_memory";
    }
}
