/*
 * Holds a reply's text, author name, handle and rank.
 */
namespace Talrolio.SDK.Models
{
	public class EntryReplyBase : SDKModel
	{
		public string text { get; set; }
		public string account_name { get; set; }
		public string account_handle { get; set; }
		public int rank { get; set; }

		/// <summary>
		/// Returns account_handle unless it is null or empty, in which case it returns
		/// account_name, which may itself be null.
		/// </summary>
		public string GetAccountHandleOrName()
		{
			if (string.IsNullOrEmpty(account_handle)) {
				return account_name;
			} else {
				return account_handle;
			}
		}
	}
}
