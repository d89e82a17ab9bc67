// Stand-in for Android's Resources: the app's resources by id, read from its Resource class (Resource.designer.cs,
// made by aapt) and from its layout, drawable and values XML, which the app assembly carries as embedded resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        static readonly Dictionary<string, string> Kinds = new Dictionary<string, string>
        {
            ["anim"] = "Animation", ["attr"] = "Attribute", ["color"] = "Color", ["dimen"] = "Dimension",
            ["drawable"] = "Drawable", ["id"] = "Id", ["layout"] = "Layout", ["menu"] = "Menu", ["mipmap"] = "Mipmap",
            ["string"] = "String", ["style"] = "Style", ["array"] = "Array", ["raw"] = "Raw", ["xml"] = "Xml",
            ["bool"] = "Boolean", ["integer"] = "Integer", ["font"] = "Font",
        };

        static Resources _system;
        readonly Assembly _assembly;
        readonly Dictionary<(string kind, string name), int> _ids = new Dictionary<(string, string), int>();
        readonly Dictionary<int, (string kind, string name)> _names = new Dictionary<int, (string, string)>();
        readonly Dictionary<string, XElement> _values = new Dictionary<string, XElement>();

        /// <summary>The resources of the running app.</summary>
        public static Resources System
        {
            get
            {
                var app = Android.App.ActivityThread.Current.AppAssembly;
                var current = _system;
                return current != null && current._assembly == app ? current : (_system = new Resources(app));
            }
        }

        public Resources(Assembly appAssembly)
        {
            _assembly = appAssembly;
            var resource = appAssembly.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Id") != null);
            foreach (var kind in Kinds)
            {
                var nested = resource?.GetNestedType(kind.Value);
                if (nested == null) continue;
                foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    var id = (int)f.GetValue(null);
                    _ids[(kind.Key, f.Name)] = id;
                    _names[id] = (kind.Key, f.Name);
                }
            }
            foreach (var name in appAssembly.GetManifestResourceNames().Where(n => n.StartsWith("values/")))
            {
                foreach (var e in Load(name).Elements())
                {
                    var key = e.Name.LocalName == "item" ? (string)e.Attribute("type") : e.Name.LocalName;
                    _values[key + "/" + (string)e.Attribute("name")] = e;
                }
            }
            var manifest = appAssembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("AndroidManifest.xml"));
            if (manifest != null) PackageName = (string)Load(manifest).Attribute("package");
        }

        public string PackageName { get; }

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
        public Configuration Configuration { get; } = new Configuration();

        XElement Load(string name)
        {
            using var stream = _assembly.GetManifestResourceStream(name);
            return XDocument.Load(stream).Root;
        }

        /// <summary>"@+id/name", "@id/name", "@string/name", "@android:id/name" to the id.</summary>
        public int ResolveReference(string reference)
        {
            var r = reference.TrimStart('@', '+');
            if (r.StartsWith("android:")) return Android.Resource.Lookup(r.Substring(8));
            var parts = r.Split('/');
            return GetIdentifier(parts[1], parts[0], null);
        }

        /// <summary>
        /// defPackage is ignored, so only the type and name choose the id; Android uses the package
        /// to pick whose resources to search.
        /// </summary>
        public int GetIdentifier(string name, string defType, string defPackage) => _ids.TryGetValue((defType, name), out var id) ? id : 0;

        public string GetResourceEntryName(int resid) => _names.TryGetValue(resid, out var n) ? n.name : Android.Resource.NameOf(resid) ?? throw new NotFoundException("Resource ID #0x" + resid.ToString("x"));

        public string GetResourceTypeName(int resid) => _names.TryGetValue(resid, out var n) ? n.kind : throw new NotFoundException("Resource ID #0x" + resid.ToString("x"));

        public XElement GetLayout(int id)
        {
            if (!_names.TryGetValue(id, out var n) || n.kind != "layout") throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            return Load("layout/" + n.name + ".xml");
        }

        public XElement GetMenu(int id)
        {
            if (!_names.TryGetValue(id, out var n) || n.kind != "menu") throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            return Load("menu/" + n.name + ".xml");
        }

        XElement Value(int id, string kind)
        {
            if (_names.TryGetValue(id, out var n) && _values.TryGetValue(kind + "/" + n.name, out var e)) return e;
            throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
        }

        /// <summary>Resolves a value text that may itself be a reference such as "@string/name".</summary>
        public string Text(string value)
        {
            if (value == null || !value.StartsWith("@") || value.StartsWith("@+") || value.StartsWith("@id/")) return value;
            var parts = value.TrimStart('@').Split('/');
            return parts[0] == "string" ? GetString(ResolveReference(value)) : value;
        }

        public string GetString(int id) => Unescape(Value(id, "string").Value);

        public string[] GetStringArray(int id) => Value(id, "string-array").Elements("item").Select(e => Text(Unescape(e.Value))).ToArray();

        public Color GetColor(int id) => Color.ParseColor(Text(Value(id, "color").Value.Trim()));

        /// <summary>
        /// The theme is ignored here, as it is by the drawable overload below; Android resolves
        /// theme attributes with it.
        /// </summary>
        public Color GetColor(int id, Theme theme) => GetColor(id);

        /// <summary>
        /// Only a plain colour value is read, so the list has one state; a selector file under
        /// res/color finds no entry and throws NotFoundException, where Android loads its states.
        /// </summary>
        public ColorStateList GetColorStateList(int id) => ColorStateList.ValueOf(GetColor(id));

        /// <summary>A drawable file that is a shape gives a GradientDrawable; other drawables are blank placeholders.</summary>
        public Drawable GetDrawable(int id) => _names.TryGetValue(id, out var n) && n.kind == "drawable" && _assembly.GetManifestResourceInfo("drawable/" + n.name + ".xml") != null
            && Load("drawable/" + n.name + ".xml").Name.LocalName == "shape" ? new GradientDrawable() : new ColorDrawable(Color.Transparent);

        public Drawable GetDrawable(int id, Theme theme) => GetDrawable(id);

        /// <summary>
        /// Only the leading digits and dot are kept, so the unit is dropped and nothing is scaled
        /// for density: "16dp" gives 16 here, while Android gives 16 times the density.
        /// </summary>
        public float GetDimension(int id) => float.Parse(new string(Value(id, "dimen").Value.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray()), global::System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// The cast truncates, so 0.6 gives 0; Android rounds to the nearest pixel and turns a
        /// nonzero size into at least 1.
        /// </summary>
        public int GetDimensionPixelSize(int id) => (int)GetDimension(id);

        /// <summary>
        /// Only \', \" and \n are unescaped; other escapes such as \t stay as written, unlike
        /// Android.
        /// </summary>
        static string Unescape(string s) => s.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");

        public class Theme : Java.Lang.Object { }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}
