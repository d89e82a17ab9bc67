/*
 * Declares a marker attribute and a static class whose static constructor names the SQLite blob
 * cache type and throws.
 */
using System;

namespace Talrolio.Native.Droid
{
	public class PreserveAttribute:Attribute
	{
	}
	
[PreserveAttribute]
public static class LinkerPreserve
    {
        static LinkerPreserve()
        {
            throw new Exception
            (
                typeof(Akavache.Sqlite3.SQLitePersistentBlobCache).FullName
            );
        }
    }
}
