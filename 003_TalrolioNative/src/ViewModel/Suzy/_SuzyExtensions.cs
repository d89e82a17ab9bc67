using Talrolio.SDK;
using Talrolio.SDK.Models;
using Suzy.SDK.Models;
using System.Linq;

namespace Talrolio.Native.ViewModel.Suzy {
	/*
	A collection of extensions to accommodate Suzy data objects
	Unfortunately, these are not inherited from interfaces, so they cannot be standardized
	These extensions provide some protection with some very compatible Suzy objects.
	*/

	public static class _SuzyExtensions {
		/// <summary>
		/// Returns null when the asset is null or has no thumbs.
		/// </summary>
		public static AssetThumbData GetThumbData (this AssetData asset) {
			AssetThumbData thumb = null;
			if (asset != null) {
				if (asset.thumbs != null && asset.thumbs.Count > 0) {
					// The "member" thumb is preferred; otherwise any thumb is used, and which one
					// comes first depends on the dictionary's order.
					if (asset.thumbs.ContainsKey("member")) {
						thumb = asset.thumbs["member"];
					}
					// Also covers a "member" key that is present but mapped to null.
					if (thumb == null) {
						thumb = asset.thumbs.Values.FirstOrDefault();
					}
				}
			}

			return thumb;
		}
	}
}
