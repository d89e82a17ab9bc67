// Stand-in for Android's LayoutInflater: builds a view tree from the app's own layout XML, the views named by their
// Android, AndroidX or app class names and constructed with (Context, IAttributeSet) as Android does.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly ConcurrentDictionary<string, Type> Types = new ConcurrentDictionary<string, Type>();
        static readonly string[] Prefixes = { "Android.Widget.", "Android.Views.", "Android.Webkit." };

        public LayoutInflater(Context context) { Context = context; }

        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var element = Context.Resources.GetLayout(resource);
            var view = Create(element, root);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        View Create(XElement element, ViewGroup parent)
        {
            if (element.Name.LocalName == "include")
            {
                var layout = element.Attribute("layout").Value;
                // Only the include's id is carried over, where Android also applies the include's
                // visibility and layout attributes.
                var included = Create(Context.Resources.GetLayout(Context.Resources.ResolveReference(layout)), parent);
                var id = element.Attribute(XName.Get("id", AttributeSet.AndroidNs));
                if (id != null) included.Id = Context.Resources.ResolveReference(id.Value);
                return included;
            }
            var name = element.Name.LocalName == "view" ? element.Attribute("class").Value : element.Name.LocalName;
            var type = Types.GetOrAdd(name, FindType);
            if (type == null) throw new InflateException($"Binary XML: Error inflating class {name}");
            var attrs = new AttributeSet(element);
            // A view type without a (Context, IAttributeSet) constructor falls back to (Context),
            // where Android fails to inflate it.
            var view = (View)(type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) }) != null
                ? Activator.CreateInstance(type, Context, attrs)
                : Activator.CreateInstance(type, Context));
            if (view is ViewGroup group)
            {
                foreach (var child in element.Elements()) group.AddView(Create(child, group));
            }
            return view;
        }

        static Type FindType(string name)
        {
            var candidates = name.Contains('.') ? new[] { name } : Prefixes.Select(p => p + name).ToArray();
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                {
                    if (!typeof(View).IsAssignableFrom(t) || t.IsAbstract) continue;
                    var full = t.FullName.Replace('+', '.');
                    if (candidates.Any(c => string.Equals(c, full, StringComparison.OrdinalIgnoreCase))) return t;
                }
            }
            return null;
        }
    }

    public class InflateException : Exception
    {
        public InflateException(string message) : base(message) { }
    }
}
