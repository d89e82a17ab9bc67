// Stand-in for java.io.RandomAccessFile: only named by a parameter of the Sanselan binding's BinaryFileFunctions.
using Android.Runtime;

namespace Java.IO
{
    [Register("java/io/RandomAccessFile", DoNotGenerateAcw = true)]
    public class RandomAccessFile : Java.Lang.Object
    {
    }
}
