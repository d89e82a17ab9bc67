/*
 * Wraps one grid column for a grid response, with its selection flag and its position.
 */
using Talrolio.SDK.Models;
using Suzy.SDK.Models;

namespace Talrolio.Native.ViewModel.Suzy {
	/// <summary>
	/// Columns for grid responses. 
	/// </summary>
	public class SuzyActionColumn : IItemID {
		public SuzyActionColumn ( ) {
		}


		public ActionStructureGridItem gridItem { get; set; }
		public bool is_selected { get; set; }
		public int position { get; set; }


		/// <summary>
		/// The item id mirrors position, and assignments to it are ignored.
		/// </summary>
		public long item_id { get => position; set {} }
	}
}
