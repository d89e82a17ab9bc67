// Stand-in for Android's AttributeSet: the XML attributes of a view element of a layout.
using System.Collections.Generic;
using System.Xml.Linq;

namespace Android.Util
{
    public interface IAttributeSet : Android.Runtime.IJavaObject
    {
        int AttributeCount { get; }
        string GetAttributeValue(string namespaceUri, string name);
    }

    public class AttributeSet : Java.Lang.Object, IAttributeSet
    {
        public const string AndroidNs = "http://schemas.android.com/apk/res/android";
        readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public AttributeSet(XElement element)
        {
            foreach (var a in element.Attributes())
                if (!a.IsNamespaceDeclaration) _values[a.Name.NamespaceName + "|" + a.Name.LocalName] = a.Value;
        }

        public int AttributeCount => _values.Count;

        public string GetAttributeValue(string namespaceUri, string name) =>
            _values.TryGetValue((namespaceUri ?? "") + "|" + name, out var v) ? v : null;
    }
}
