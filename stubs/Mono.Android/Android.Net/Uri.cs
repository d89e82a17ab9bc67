// Stand-in for Android's Uri: a parsed URI string.
using System.Collections.Generic;
using System.Linq;

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string _text;
        readonly System.Uri _uri;

        Uri(string text)
        {
            _text = text;
            System.Uri.TryCreate(text, System.UriKind.Absolute, out _uri);
        }

        public static Uri Parse(string uriString) => new Uri(uriString);
        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);

        public string Scheme => _uri?.Scheme;
        public string Host => _uri?.Host;
        public string Path => _uri == null ? _text : System.Uri.UnescapeDataString(_uri.AbsolutePath);
        public IList<string> PathSegments => (Path ?? "").Split('/').Where(s => s.Length > 0).ToList();
        public string LastPathSegment => PathSegments.LastOrDefault();
        /// <summary>
        /// Left encoded here; Android's getQuery decodes it.
        /// </summary>
        public string Query => _uri?.Query.TrimStart('?');

        public string GetQueryParameter(string key)
        {
            foreach (var pair in (Query ?? "").Split('&'))
            {
                var kv = pair.Split(new[] { '=' }, 2);
                if (kv.Length == 2 && System.Uri.UnescapeDataString(kv[0]) == key) return System.Uri.UnescapeDataString(kv[1]);
            }
            return null;
        }

        public override string ToString() => _text;
    }
}
