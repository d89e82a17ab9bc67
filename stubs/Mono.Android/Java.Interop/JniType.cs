// Stand-in for Java.Interop's JniType: a Java class object (jclass) of the stand-in VM, one per JNI name.
using System.Collections.Generic;

namespace Java.Interop
{
    public sealed class JniType
    {
        static readonly Dictionary<string, JniType> types = new Dictionary<string, JniType>();

        JniType(string name)
        {
            Name = name;
            PeerReference = new JniObjectReference(JavaVM.NewRef(this));
        }

        public string Name { get; }

        public JniObjectReference PeerReference { get; }

        public static JniType Get(string name)
        {
            lock (types) {
                if (!types.TryGetValue(name, out var type))
                    types[name] = type = new JniType(name);
                return type;
            }
        }

        /// <summary>The Java-side class, as a target for static calls and fields.</summary>
        internal System.Type JavaClass => JavaVM.JavaClass(Name) ?? throw new System.TypeLoadException($"No Java-side class {Name} is registered.");
    }
}
