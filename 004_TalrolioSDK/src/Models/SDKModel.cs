using System.Collections.Generic;

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Base of every model the service sends or takes. Tags are values the app keeps on a model
    /// while it shows it (a measured height, a computed text); they are never sent.
    /// </summary>
    public class SDKModel
    {
        private Dictionary<string, string> _tags;

        /// <summary>A mark the app's screens put on an item to pick how it is drawn.</summary>
        public string ui_tag { get; set; }

        public bool TagExists(string key)
        {
            return _tags != null && _tags.ContainsKey(key);
        }

        /// <summary>
        /// The value is kept as text, so TagSet("h", 240) reads back as "240".
        /// </summary>
        public void TagSet(string key, object value)
        {
            if (_tags == null)
            {
                _tags = new Dictionary<string, string>();
            }
            _tags[key] = value?.ToString();
        }

        public string TagGet(string key, string defaultValue = null)
        {
            string value;
            if (_tags != null && _tags.TryGetValue(key, out value))
            {
                return value;
            }
            return defaultValue;
        }

        /// <summary>
        /// A missing tag, or one that is not a whole number, gives defaultValue.
        /// </summary>
        public int TagGetAsInt(string key, int defaultValue = 0)
        {
            int result;
            if (int.TryParse(TagGet(key), out result))
            {
                return result;
            }
            return defaultValue;
        }

        public void TagClear()
        {
            _tags = null;
        }
    }
}
