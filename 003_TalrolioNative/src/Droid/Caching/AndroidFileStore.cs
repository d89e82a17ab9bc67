/*
 * Maps cache paths onto the app's private files folder, then opens, reads or writes files and
 * creates folders there. Rooted paths are used exactly as given.
 */
using System.IO;
using Android.Content;
using Talrolio.Native.Caching;

namespace Talrolio.Native.Droid.Caching
{
    /// <summary>The app's files, in the app's private files folder; relative paths are taken from there.</summary>
    public class AndroidFileStore : ICacheFileStore
    {
        public AndroidFileStore(Context context)
        {
            RootFolder = context.FilesDir.AbsolutePath;
        }

        public string RootFolder { get; }

        /// <summary>
        /// A rooted path is kept as it is. A relative one such as "cache/a.bin" is joined under
        /// RootFolder.
        /// </summary>
        string Full(string path) => Path.IsPathRooted(path) ? path : Path.Combine(RootFolder, path);

        public void EnsureFolderExists(string folder) => Directory.CreateDirectory(Full(folder));

        public Stream OpenWrite(string path)
        {
            var full = Full(path);
            // The parent folder is created first, so writing into a new subfolder works.
            // File.Create then replaces any existing file with an empty one.
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            return File.Create(full);
        }

        public Stream OpenRead(string path) => File.OpenRead(Full(path));

        public void WriteFile(string path, byte[] data)
        {
            using (var stream = OpenWrite(path))
            {
                stream.Write(data, 0, data.Length);
            }
        }
    }
}
