// Stand-in for java.io.File: a path of this machine's file system (a managed object that is its own Java object).
using System.IO;
using Android.Runtime;

namespace Java.IO
{
    [Register("java/io/File", DoNotGenerateAcw = true)]
    public class File : Java.Lang.Object
    {
        public File(string pathname)
        {
            Path = pathname;
        }

        public string Path { get; }

        public string AbsolutePath => System.IO.Path.GetFullPath(Path);

        public bool Exists() => System.IO.File.Exists(Path) || Directory.Exists(Path);

        public bool Delete()
        {
            try {
                if (System.IO.File.Exists(Path))
                    System.IO.File.Delete(Path);
                else if (Directory.Exists(Path))
                    Directory.Delete(Path);
                else
                    return false;
                return true;
            } catch (IOException) {
                return false;
            }
        }

        public bool RenameTo(File dest)
        {
            try {
                // Only files move here, so a directory gives false, while Java's renameTo can also
                // rename a directory.
                System.IO.File.Move(Path, dest.Path);
                return true;
            } catch (IOException) {
                return false;
            }
        }
    }
}
