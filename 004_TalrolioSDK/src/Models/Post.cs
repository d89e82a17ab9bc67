/*
 * Describes a post made in a faction by an account. It has optional links to an asset, project,
 * principal, term and groups, plus a type, title, tags, body and payload. It derives from
 * PostBase, which adds media, author display fields and parsed sections.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class Post : PostBase
	{
		#region Constructor
		public Post()
		{

		}
		#endregion

		#region Properties
		public virtual System.Guid post_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual System.Guid account_id { get; set; }
		public virtual System.Nullable<System.Guid> asset_id { get; set; }
		public virtual System.Nullable<System.Guid> project_id { get; set; }
		public virtual System.Nullable<System.Guid> principal_id { get; set; }
		public virtual System.Nullable<System.Guid> term_id { get; set; }
		public virtual System.Nullable<System.Guid> group_id { get; set; }
		public virtual System.Nullable<System.Guid> group_id_ignore { get; set; }
		public virtual bool is_markdown { get; set; }
		public virtual System.DateTime stamp_utc { get; set; }
		/// <summary>
		/// release_utc is nullable and stays null until set, while stamp_utc always holds a value,
		/// which is DateTime.MinValue on a new instance.
		/// </summary>
		public virtual System.Nullable<System.DateTime> release_utc { get; set; }
		public virtual string release_utc_timezone { get; set; }
		public virtual PostType type { get; set; }
		public virtual string title { get; set; }
		public virtual string tags { get; set; }
		public virtual string body { get; set; }
		public virtual string payload { get; set; }
		/// <summary>
		/// release_timezone is a nullable DateTimeOffset, kept separate from the
		/// release_utc_timezone string above.
		/// </summary>
		public virtual System.Nullable<System.DateTimeOffset> release_timezone { get; set; }
		
		public EntityTranslation[] translations { get; set; }
		#endregion
	}
}
