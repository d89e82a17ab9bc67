using System;
using System.Collections.Generic;
using Talrolio.SDK.Models;
using Suzy.SDK.Models;

namespace Talrolio.Native.ViewModel.Suzy {

	/// <summary>
	/// Could be a choice, option, grid, etc
	/// </summary>
	public class SuzyActionItem : SDKModel {
		public SuzyActionItem ( ) {
		}

		/// <summary>
		/// ui_token selects how the row is drawn; the redemptions list uses the same field name to
		/// mark its placeholder row.
		/// </summary>
		public string ui_token { get; set; }
		/// <summary>The row's text as drawn (its markdown parsed once by the cell that shows it).</summary>
		public Android.Text.SpannableString ui_text { get; set; }
		public string ui_markdown { get; set; }
		public string ui_left { get; set; }
		public string ui_right { get; set; }
		public bool ui_top { get; set; }
		public bool ui_bottom { get; set; }
		public ActionStructureMultipleChoiceOption option { get; set; }
		public ActionStructureGridItem grid_row { get; set; }
		public ActionStructureOpenEnded openEnded { get; set; }
		public ActionStructureMultipleChoice multipleChoice { get; set; }
		public ActionStructureGrid grid { get; set; }


		public List<SuzyActionColumn> columns { get; set; }
		public SuzyActionColumn user_column { get; set; }
		public string user_value { get; set; }
		public bool is_selected { get; set; }

		/// <summary>
		/// Stays at DateTime.MinValue until something assigns it, so a default value means no
		/// selection time was recorded.
		/// </summary>
		public DateTime selected_utc { get; set; }
		/// <summary>
		/// Null means no height has been measured or set yet.
		/// </summary>
		public int? text_height { get; set; }
	}
}
