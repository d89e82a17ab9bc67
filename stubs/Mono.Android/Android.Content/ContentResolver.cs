// Stand-in for Android's ContentResolver: the device's content providers (its calendar's events; no others).
namespace Android.Content
{
    public class ContentResolver : Java.Lang.Object
    {
        /// <summary>The calendar's events answer from what the calendar holds; no other provider holds rows.</summary>
        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder) =>
            Android.Provider.Calendar.Holds(uri) ? Android.Provider.Calendar.Query(projection, selection, selectionArgs, sortOrder) : new Android.Database.MatrixCursor(projection);
        /// <summary>
        /// Nothing is stored and null comes back, where Android returns the new row's URI; Delete
        /// below likewise removes nothing and gives 0.
        /// </summary>
        public Android.Net.Uri Insert(Android.Net.Uri url, ContentValues values) => null;
        public int Update(Android.Net.Uri uri, ContentValues values, string where, string[] selectionArgs) =>
            Android.Provider.Calendar.Holds(uri) ? Android.Provider.Calendar.Update(values.Values, where, selectionArgs) : 0;
        public int Delete(Android.Net.Uri url, string where, string[] selectionArgs) => 0;
        /// <summary>
        /// The URI's path is opened as a local file; Android routes content URIs through their
        /// provider.
        /// </summary>
        public System.IO.Stream OpenInputStream(Android.Net.Uri uri) => System.IO.File.OpenRead(uri.Path);
        public System.IO.Stream OpenOutputStream(Android.Net.Uri uri) => System.IO.File.OpenWrite(uri.Path);
    }

    public class ContentValues : Java.Lang.Object
    {
        readonly System.Collections.Generic.Dictionary<string, object> _values = new System.Collections.Generic.Dictionary<string, object>();
        internal System.Collections.Generic.IDictionary<string, object> Values => _values;
        public void Put(string key, string value) => _values[key] = value;
        public void Put(string key, int value) => _values[key] = value;
        public void Put(string key, long value) => _values[key] = value;
        public void Put(string key, bool value) => _values[key] = value;
        public object Get(string key) => _values.TryGetValue(key, out var v) ? v : null;
    }

    public static class ContentUris
    {
        public static Android.Net.Uri WithAppendedId(Android.Net.Uri contentUri, long id) => Android.Net.Uri.Parse(contentUri + "/" + id);
    }

    public abstract class ContentProvider : Java.Lang.Object
    {
    }
}
