/*
 * A set of boolean flags: an invalid marker, an any-badge flag, and one flag each for bulletins,
 * assignments, occasions, seat packages, forms and conversations.
 */
namespace Talrolio.SDK.Models {
    public class BadgeInfo {

      public bool invalid { get; set; }
      public bool badge_any { get; set; }
      public bool badge_bulletins { get; set; }
      public bool badge_assignments { get; set; }
      public bool badge_occasions { get; set; }
      public bool badge_seat_packages { get; set; }
      public bool badge_forms { get; set; }
      public bool badge_conversations { get; set; }

  }
}
