/*
 * Keeps string values by string key in a dictionary; storing an existing key overwrites its value.
 */
namespace Talrolio.Native.Core {
    using System.Collections.Generic;

    public class MemoryCache {
       public MemoryCache() {
            MemoryPairs = new Dictionary<string, string>();
        }

        protected Dictionary<string, string> MemoryPairs { get; set; }

        public void StoreItem(string key, string data) {
            MemoryPairs[key] = data;
        }

        /// <summary>
        /// By default a read also removes the entry, so a second read of the same key gets
        /// string.Empty, the same result as a missing key.
        /// </summary>
        public string RetrieveItem(string key, bool remove = true) {
            var result = string.Empty;

            if (MemoryPairs.ContainsKey(key)) {
                result = MemoryPairs[key];
                if (remove) {
                    MemoryPairs.Remove(key);
                }
            }

            return result;
        }
    }
}
