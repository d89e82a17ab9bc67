/*
 * Stores each key as its own JSON file under the app's settings folder. One lock guards every
 * read, write and delete, so calls on the same instance never overlap.
 */
using System.IO;
using Newtonsoft.Json;

namespace Talrolio.Native.Caching
{
    /// <summary>
    /// Keeps small values as JSON files in the app's folder, so they outlive the process (the
    /// signed-in account, preferences, translations).
    /// </summary>
    public class CacheHost : ICacheHost
    {
        readonly string _folder;
        readonly object _gate = new object();

        public CacheHost(string appName)
        {
            _folder = Path.Combine(Android.App.Application.Context.FilesDir.AbsolutePath, appName, "settings");
            Directory.CreateDirectory(_folder);
        }

        /// <summary>
        /// Strips characters that are not allowed in file names; on Android "a/b" becomes "ab", so
        /// keys that differ only in those characters share one file.
        /// </summary>
        string PathOf(string key) => Path.Combine(_folder, string.Concat(key.Split(Path.GetInvalidFileNameChars())) + ".json");

        public T Get<T>(string key) where T : class
        {
            lock (_gate)
            {
                var path = PathOf(key);
                return File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path)) : null;
            }
        }

        public void Set<T>(string key, T value) where T : class
        {
            lock (_gate)
            {
                // Setting null deletes the file, so a later Get returns null.
                if (value == null) File.Delete(PathOf(key));
                else File.WriteAllText(PathOf(key), JsonConvert.SerializeObject(value));
            }
        }

        public void Remove(string key)
        {
            lock (_gate) File.Delete(PathOf(key));
        }
    }
}
