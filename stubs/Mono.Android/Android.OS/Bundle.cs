// Stand-in for Android's Bundle: a map of named values handed between screens.
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object, IParcelable
    {
        readonly Dictionary<string, object> _map = new Dictionary<string, object>();

        public Bundle() { }
        public Bundle(Bundle other) { if (other != null) PutAll(other); }

        public ICollection<string> KeySet() => _map.Keys;
        public bool ContainsKey(string key) => _map.ContainsKey(key);
        public bool IsEmpty => _map.Count == 0;
        public int Size() => _map.Count;
        public void Remove(string key) => _map.Remove(key);
        public void Clear() => _map.Clear();
        public void PutAll(Bundle other) { foreach (var kv in other._map) _map[kv.Key] = kv.Value; }

        internal void Put(string key, object value) => _map[key] = value;
        internal T Get<T>(string key, T defaultValue) => _map.TryGetValue(key, out var v) && v is T t ? t : defaultValue;

        /// <summary>
        /// Only values that are Java.Lang.Object come back, so a string or number put here gives
        /// null, where Android's get returns any stored value.
        /// </summary>
        public Java.Lang.Object Get(string key) => Get<Java.Lang.Object>(key, null);

        public void PutString(string key, string value) => Put(key, value);
        public void PutBoolean(string key, bool value) => Put(key, value);
        public void PutInt(string key, int value) => Put(key, value);
        public void PutLong(string key, long value) => Put(key, value);
        public void PutDouble(string key, double value) => Put(key, value);
        public void PutBundle(string key, Bundle value) => Put(key, value);
        public void PutStringArray(string key, string[] value) => Put(key, value);
        public void PutParcelable(string key, IParcelable value) => Put(key, value);

        public string GetString(string key) => Get<string>(key, null);
        public string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public bool GetBoolean(string key) => Get(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue);
        public int GetInt(string key) => Get(key, 0);
        public int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public long GetLong(string key) => Get(key, 0L);
        public long GetLong(string key, long defaultValue) => Get(key, defaultValue);
        public double GetDouble(string key) => Get(key, 0d);
        public Bundle GetBundle(string key) => Get<Bundle>(key, null);
        public string[] GetStringArray(string key) => Get<string[]>(key, null);
        public Java.Lang.Object GetParcelable(string key) => Get<Java.Lang.Object>(key, null);

        public override string ToString() => "Bundle[" + string.Join(", ", _map) + "]";
    }

    public interface IParcelable { }
}
