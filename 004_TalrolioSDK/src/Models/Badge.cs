/*
 * One badge for an account, tied to an entity, faction and parent, with two UTC times and an
 * integer value.
 */
using System;
namespace Talrolio.SDK.Models {
    public class Badge {

      public string badge_id { get; set; }
      public Guid account_id { get; set; }
      public BadgeEntity badge_entity { get; set; }
      public Guid entity_id { get; set; }
      public Guid faction_id { get; set; }
      public Guid parent_id { get; set; }
      public DateTime stamp_utc { get; set; }
      public DateTime future_utc { get; set; }
      public int int_value { get; set; }

      /// <summary>
      /// Joins both Guids with an underscore in their default hyphenated form, giving 36 plus 1
      /// plus 36, or 73 characters.
      /// </summary>
      static public string GenerateIdForBulletin(Guid account_id, Guid bulletin_id)
      {
          return string.Format("{0}_{1}", account_id, bulletin_id);
      }

  }
}
