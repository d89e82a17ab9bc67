// Stand-in for Akavache: a key-value cache kept in files in the app's data folder, values stored as JSON, with the
// observable API the app awaits.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Text;
using Newtonsoft.Json;

namespace Akavache
{
    public static class BlobCache
    {
        static IBlobCache _localMachine;
        static string _folder;

        public static string ApplicationName { get; set; } = "Akavache";
        /// <summary>
        /// Stored but never read in this stub, unlike Akavache, which applies this kind to DateTime
        /// values it deserializes.
        /// </summary>
        public static DateTimeKind? ForcedDateTimeKind { get; set; }

        /// <summary>The cache in the running app's data folder (a new one when another app run has its own folder).</summary>
        public static IBlobCache LocalMachine
        {
            // Akavache lets the app set LocalMachine and defaults it to an SQLite-backed cache;
            // this stub has no setter and makes a new file cache whenever the data folder changes.
            get
            {
                var folder = Path.Combine(Android.App.ActivityThread.Current?.DataDirectory ?? Path.GetTempPath(), ApplicationName, "BlobCache");
                if (_folder != folder)
                {
                    _localMachine = new FileBlobCache(folder);
                    _folder = folder;
                }
                return _localMachine;
            }
        }
    }

    public interface IBlobCache
    {
        IObservable<Unit> Insert(string key, byte[] data, DateTimeOffset? absoluteExpiration = null);
        IObservable<byte[]> Get(string key);
        IObservable<IEnumerable<string>> GetAllKeys();
        IObservable<Unit> Invalidate(string key);
        IObservable<Unit> InvalidateAll();
        IObservable<Unit> Flush();
    }

    /// <summary>One file per key; a missing or expired key raises KeyNotFoundException, as Akavache does.</summary>
    public class FileBlobCache : IBlobCache
    {
        readonly string _folder;
        readonly object _gate = new object();

        public FileBlobCache(string folder)
        {
            _folder = folder;
            Directory.CreateDirectory(folder);
        }

        string PathOf(string key) => Path.Combine(_folder, Convert.ToBase64String(Encoding.UTF8.GetBytes(key)).Replace('/', '_') + ".blob");
        static string KeyOf(string path) => Encoding.UTF8.GetString(Convert.FromBase64String(Path.GetFileNameWithoutExtension(path).Replace('_', '/')));

        public IObservable<Unit> Insert(string key, byte[] data, DateTimeOffset? absoluteExpiration = null)
        {
            lock (_gate)
            {
                var expires = BitConverter.GetBytes((absoluteExpiration ?? DateTimeOffset.MaxValue).UtcTicks);
                File.WriteAllBytes(PathOf(key), expires.Concat(data).ToArray());
            }
            return Observable.Return(Unit.Default);
        }

        /// <summary>As Akavache, answers later, on the task pool scheduler, not on the caller's thread.</summary>
        public IObservable<byte[]> Get(string key) => Observable.Start(() =>
        {
            lock (_gate)
            {
                var path = PathOf(key);
                if (File.Exists(path))
                {
                    var bytes = File.ReadAllBytes(path);
                    if (BitConverter.ToInt64(bytes, 0) >= DateTimeOffset.UtcNow.UtcTicks) return bytes.Skip(8).ToArray();
                    File.Delete(path);
                }
            }
            throw new KeyNotFoundException("The given key '" + key + "' was not present in the cache.");
        }, System.Reactive.Concurrency.TaskPoolScheduler.Default);

        public IObservable<IEnumerable<string>> GetAllKeys()
        {
            lock (_gate) return Observable.Return(Directory.GetFiles(_folder, "*.blob").Select(KeyOf).ToList().AsEnumerable());
        }

        public IObservable<Unit> Invalidate(string key)
        {
            lock (_gate) File.Delete(PathOf(key));
            return Observable.Return(Unit.Default);
        }

        public IObservable<Unit> InvalidateAll()
        {
            lock (_gate) foreach (var f in Directory.GetFiles(_folder, "*.blob")) File.Delete(f);
            return Observable.Return(Unit.Default);
        }

        /// <summary>
        /// Does nothing here because Insert has already written the file, whereas Akavache's Flush
        /// waits for pending writes to complete.
        /// </summary>
        public IObservable<Unit> Flush() => Observable.Return(Unit.Default);
    }

    public static class JsonSerializationMixin
    {
        static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };

        public static IObservable<Unit> InsertObject<T>(this IBlobCache cache, string key, T value, DateTimeOffset? absoluteExpiration = null) =>
            cache.Insert(key, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value, Settings)), absoluteExpiration);

        public static IObservable<T> GetObject<T>(this IBlobCache cache, string key) =>
            cache.Get(key).Select(bytes => JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(bytes), Settings));

        public static IObservable<Unit> InvalidateObject<T>(this IBlobCache cache, string key) => cache.Invalidate(key);
    }
}

namespace Akavache.Sqlite3
{
    /// <summary>Akavache's SQLite-backed cache, named only by the app's linker list; this device keeps FileBlobCache.</summary>
    public class SQLitePersistentBlobCache
    {
    }
}
