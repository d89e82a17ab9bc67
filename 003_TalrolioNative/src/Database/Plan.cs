/*
 * Realm-persisted record keyed by plan_id, holding a name and a json string; the Preserve
 * attributes keep its members from being removed by the linker.
 */
namespace Talrolio.Native.Database {
    using Realms;

    [Realms.Preserve(AllMembers = true)]
    public class Plan : RealmObject {

        [Realms.Preserve]
        public Plan() { }

        [Realms.Preserve]
        [Realms.PrimaryKey]
        public string plan_id { get; set; }

        [Realms.Preserve]
        public string name { get; set; }

        [Realms.Preserve]
        public string json { get; set; }
    }
}
