// Stand-in for the Java VM that Mono.Android's JNI calls reach: a small Java runtime written in managed code.
//
// How it works (for whoever binds a library on top of it):
// - Java objects live in a handle table. A handle (IntPtr) is a JNI reference: NewRef makes one, Resolve reads
//   it, DeleteRef drops it. A Java object is either
//     * an instance of a Java-side class: a C# class (or interface) marked [JavaClass("jni/Name")], normally in
//       stubs/JavaLibraries. string, C# arrays, System.IO.Stream, IList and IDictionary stand for
//       java.lang.String, Java arrays, InputStream/OutputStream, java.util.List and java.util.Map; or
//     * a managed Java.Lang.Object whose type has no Java-side class (an Activity, a listener the app writes,
//       Java.IO.File): such an object is its own Java object, and its Handle points at itself.
// - Java-side classes register by JNI name through [JavaClass]. The runtime scans the loaded assemblies that
//   reference Mono.Android, and loads the class path (the JavaLibraries assembly) the first time it looks a
//   class up. Constructors, methods and fields are found by reflection, by Java name and JNI signature: write
//   them with the Java names (getIntValue, byteOrder) and C# types that fit the signature (int for I, byte[]
//   for [B, string, Stream, IList, IDictionary, another [JavaClass] type, object for anything else).
// - Managed peers: GetObject<T> finds the bound type of a Java object from the [Register] attributes of the
//   loaded assemblies and their __TypeRegistrations, walking up the Java-side class chain, and uses the
//   "...Invoker" type for an interface or abstract class. One peer is kept per Java object.
// - Constructing a bound class from managed code (StartCreateInstance/FinishCreateInstance) allocates the
//   Java-side object of the nearest bound class that has one, even for a managed subclass, and runs its
//   Java constructor; a managed class without one (an Implementor) becomes its own Java object.
// - Callbacks: Java-side code calls JavaVM.Call(target, name, signature, args). When the target's managed peer
//   implements that method (a bound interface's method, or a managed override of a bound virtual method), the
//   call goes through its [Register(name, signature, connector)] connector: GetXHandler() -> n_X(jnienv,
//   handle, ...) -> GetObject<T>(jnienv, handle, DoNotTransfer) -> the managed method. Otherwise the Java-side
//   method runs. Java-side code takes listeners as `object`.
// - The host reaches the Java-side object of a managed peer with JavaVM.Resolve(peer.Handle), and the managed
//   peer of a Java-side object with JavaVM.PeerOf(obj).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>Marks a C# type as the Java-side class with this JNI name.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public static class JavaVM
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic;
        static readonly string[] classPath = { "JavaLibraries" };
        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
        static readonly ConditionalWeakTable<object, Java.Lang.Object> peers = new ConditionalWeakTable<object, Java.Lang.Object>();
        static readonly Dictionary<string, Type> javaClasses = new Dictionary<string, Type>();
        static readonly Dictionary<string, Type> boundTypes = new Dictionary<string, Type>();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();
        static readonly Dictionary<(Type, string), MethodBase> methods = new Dictionary<(Type, string), MethodBase>();
        static readonly Dictionary<(Type, string), Delegate> connectors = new Dictionary<(Type, string), Delegate>();
        static readonly Dictionary<Type, bool> managedOnly = new Dictionary<Type, bool>();
        static bool classPathLoaded;
        static long lastRef = 0x1000;

        // A managed object of a JNI class with no Java-side class, between StartCreateInstance and SetHandle.
        sealed class Pending
        {
        }

        // ---- handle table ----

        public static IntPtr NewRef(object javaObject)
        {
            if (javaObject == null)
                return IntPtr.Zero;
            lock (gate) {
                var handle = new IntPtr(++lastRef);
                refs[handle] = javaObject;
                return handle;
            }
        }

        public static object Resolve(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate) {
                if (refs.TryGetValue(handle, out var value))
                    return value;
            }
            throw new ArgumentException($"0x{handle:x} is not a live JNI reference.", nameof(handle));
        }

        public static void DeleteRef(IntPtr handle)
        {
            lock (gate)
                refs.Remove(handle);
        }

        // ---- peers ----

        public static Java.Lang.Object PeerOf(object javaObject)
        {
            if (javaObject is Java.Lang.Object self)
                return self;
            lock (gate)
                return javaObject != null && peers.TryGetValue(javaObject, out var peer) ? peer : null;
        }

        // SetHandle: the peer takes the reference (or a new one), becomes the peer of its Java object, or the
        // Java object itself when StartCreateInstance left a Pending placeholder.
        internal static IntPtr Adopt(IntPtr handle, JniHandleOwnership transfer, Java.Lang.Object peer)
        {
            if (handle == IntPtr.Zero)
                return handle;
            var javaObject = Resolve(handle);
            if (transfer == JniHandleOwnership.DoNotTransfer)
                handle = NewRef(javaObject);
            lock (gate) {
                if (javaObject is Pending)
                    foreach (var key in refs.Where(r => r.Value == javaObject).Select(r => r.Key).ToList())
                        refs[key] = peer;
                else if (javaObject != peer)
                    peers.AddOrUpdate(javaObject, peer);
            }
            return handle;
        }

        internal static void Release(Java.Lang.Object peer)
        {
            var javaObject = Resolve(peer.Handle);
            lock (gate) {
                if (peers.TryGetValue(javaObject, out var p) && p == peer)
                    peers.Remove(javaObject);
            }
            DeleteRef(peer.Handle);
        }

        // GetObject<T>: the peer of the Java object behind handle, made when it has none yet.
        public static object GetPeer(IntPtr handle, JniHandleOwnership transfer, Type want)
        {
            if (handle == IntPtr.Zero)
                return null;
            var javaObject = Resolve(handle);
            var peer = PeerOf(javaObject);
            if (peer == null)
                return Activator.CreateInstance(PeerType(javaObject, want), BindingFlags.Instance | All, null, new object[] { handle, transfer }, null);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                DeleteRef(handle);
            return peer;
        }

        static Type PeerType(object javaObject, Type want)
        {
            var names = new List<string>();
            for (var t = javaObject.GetType(); t != null; t = t.BaseType)
                names.Add(t.GetCustomAttribute<JavaClassAttribute>(false)?.Name);
            names.AddRange(javaObject.GetType().GetInterfaces().Select(i => i.GetCustomAttribute<JavaClassAttribute>(false)?.Name));
            foreach (var name in names.Where(n => n != null)) {
                var bound = BoundType(name);
                if (bound != null && want.IsAssignableFrom(bound))
                    return Concrete(bound);
            }
            return Concrete(want);
        }

        // An interface or abstract class is wrapped by its invoker: the one its [Register] names, or "<type>Invoker".
        static Type Concrete(Type t)
        {
            if (!t.IsInterface && !t.IsAbstract)
                return t;
            var named = t.GetCustomAttribute<RegisterAttribute>(false)?.Connector;
            return t.Assembly.GetType(string.IsNullOrEmpty(named) ? t.FullName + "Invoker" : named.Replace('/', '+'), true);
        }

        // Java values to managed ones for collections and arrays: peers for objects, strings and primitives as they are.
        public static object ToManaged(object javaObject, Type want)
        {
            if (javaObject == null || javaObject is string || javaObject is Array || javaObject.GetType().IsPrimitive)
                return javaObject;
            return GetPeer(NewRef(javaObject), JniHandleOwnership.TransferLocalRef, want.IsInterface || typeof(Java.Lang.Object).IsAssignableFrom(want) ? want : typeof(Java.Lang.Object));
        }

        public static object ToJava(object value) => value switch {
            Java.Lang.Object peer => Resolve(peer.Handle),
            JavaList list => list.JavaObject,
            _ => value,
        };

        // ---- classes ----

        static void Scan()
        {
            if (!classPathLoaded) {
                classPathLoaded = true;
                foreach (var name in classPath) {
                    try {
                        Assembly.Load(name);
                    } catch (System.IO.FileNotFoundException) {
                    }
                }
            }
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies()) {
                if (assembly.IsDynamic || !scanned.Add(assembly))
                    continue;
                if (assembly != typeof(JavaVM).Assembly && !assembly.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android"))
                    continue;
                Type[] types;
                try {
                    types = assembly.GetTypes();
                } catch (ReflectionTypeLoadException e) {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                foreach (var type in types) {
                    var javaClass = type.GetCustomAttribute<JavaClassAttribute>(false);
                    if (javaClass != null)
                        javaClasses[javaClass.Name] = type;
                    var register = type.GetCustomAttribute<RegisterAttribute>(false);
                    // An invoker or a Consts alias shares its JNI name with the type it stands for.
                    bool alias = type.Name.EndsWith("Invoker") || type.Name.EndsWith("Consts");
                    if (register != null && (!alias || !boundTypes.ContainsKey(register.Name)))
                        boundTypes[register.Name] = type;
                }
                assembly.GetType("Java.Interop.__TypeRegistrations")?.GetMethod("RegisterPackages", BindingFlags.Static | All)?.Invoke(null, null);
            }
        }

        static Type Lookup(Dictionary<string, Type> table, string name)
        {
            lock (gate) {
                if (!table.TryGetValue(name, out var type)) {
                    Scan();
                    table.TryGetValue(name, out type);
                }
                return type;
            }
        }

        /// <summary>The Java-side class registered under a JNI name, or null.</summary>
        public static Type JavaClass(string name) => Lookup(javaClasses, name);

        /// <summary>The managed type bound to a JNI name, or null.</summary>
        public static Type BoundType(string name) => Lookup(boundTypes, name) ?? TypeManager.Lookup(name);

        /// <summary>True when no class in the type's chain has a Java-side class: its objects are their own Java objects.</summary>
        public static bool IsManagedOnly(Type type)
        {
            lock (gate) {
                if (!managedOnly.TryGetValue(type, out var result))
                    managedOnly[type] = result = JavaSideOf(type) == null;
                return result;
            }
        }

        static Type JavaSideOf(Type type)
        {
            for (var t = type; t != null && t != typeof(Java.Lang.Object); t = t.BaseType) {
                var name = t.GetCustomAttribute<RegisterAttribute>(false)?.Name;
                var javaClass = name == null ? null : JavaClass(name);
                if (javaClass != null)
                    return javaClass;
            }
            return null;
        }

        public static string JniName(Type type) =>
            type.GetCustomAttribute<RegisterAttribute>(false)?.Name ?? "mono/" + type.FullName.Replace('.', '/').Replace('+', '_');

        public static string ClassNameOf(object javaObject)
        {
            switch (javaObject) {
            case Java.Lang.Object self:
                return JniName(self.GetType());
            case string _:
                return "java/lang/String";
            case JniType _:
                return "java/lang/Class";
            case Array array:
                return "[" + Descriptor(array.GetType().GetElementType());
            }
            for (var t = javaObject.GetType(); t != null; t = t.BaseType) {
                var name = t.GetCustomAttribute<JavaClassAttribute>(false)?.Name;
                if (name != null)
                    return name;
            }
            return "java/lang/Object";
        }

        static string Descriptor(Type t)
        {
            if (t.IsArray)
                return "[" + Descriptor(t.GetElementType());
            var letter = Type.GetTypeCode(t) switch {
                TypeCode.Boolean => "Z", TypeCode.Byte or TypeCode.SByte => "B", TypeCode.Char => "C",
                TypeCode.Int16 => "S", TypeCode.Int32 => "I", TypeCode.Int64 => "J",
                TypeCode.Single => "F", TypeCode.Double => "D", _ => null,
            };
            if (letter != null)
                return letter;
            if (t == typeof(string))
                return "Ljava/lang/String;";
            return "L" + (t.GetCustomAttribute<JavaClassAttribute>(false)?.Name ?? "java/lang/Object") + ";";
        }

        // The C# type that stands for a Java class in signatures; null when nothing does.
        static Type JavaTypeOf(string name)
        {
            switch (name) {
            case "java/lang/Object":
                return typeof(object);
            case "java/lang/String":
            case "java/lang/CharSequence":
                return typeof(string);
            case "java/io/InputStream":
            case "java/io/OutputStream":
                return typeof(System.IO.Stream);
            case "java/util/List":
            case "java/util/ArrayList":
            case "java/util/Collection":
                return typeof(IList);
            case "java/util/Map":
            case "java/util/HashMap":
                return typeof(IDictionary);
            }
            var bound = JavaClass(name) == null ? BoundType(name) : null;
            return JavaClass(name) ?? (bound != null && IsManagedOnly(bound) ? bound : null);
        }

        public static bool IsInstance(object javaObject, string className)
        {
            if (javaObject == null)
                return false;
            if (className == "java/lang/Object" || JavaTypeOf(className)?.IsInstanceOfType(javaObject) == true)
                return true;
            return javaObject is Java.Lang.Object self &&
                self.GetType().GetInterfaces().Concat(Chain(self.GetType())).Any(t => t.GetCustomAttribute<RegisterAttribute>(false)?.Name == className);
        }

        static IEnumerable<Type> Chain(Type type)
        {
            for (var t = type; t != null; t = t.BaseType)
                yield return t;
        }

        // ---- signatures and member lookup ----

        public static List<string> ParameterTypes(string signature)
        {
            var result = new List<string>();
            for (int i = 1; signature[i] != ')';) {
                int start = i;
                while (signature[i] == '[')
                    i++;
                if (signature[i] == 'L')
                    i = signature.IndexOf(';', i);
                i++;
                result.Add(signature.Substring(start, i - start));
            }
            return result;
        }

        static bool Fits(string descriptor, Type p) => descriptor[0] switch {
            'Z' => p == typeof(bool),
            'B' => p == typeof(byte) || p == typeof(sbyte),
            'C' => p == typeof(char),
            'S' => p == typeof(short),
            'I' => p == typeof(int),
            'J' => p == typeof(long),
            'F' => p == typeof(float),
            'D' => p == typeof(double),
            '[' => p == typeof(object) || p.IsArray && Fits(descriptor.Substring(1), p.GetElementType()),
            _ => !p.IsPrimitive && p.IsAssignableFrom(JavaTypeOf(descriptor.Substring(1, descriptor.Length - 2)) ?? typeof(object)),
        };

        static MethodBase FindMethod(Type type, string name, string signature)
        {
            MethodBase found;
            lock (gate) {
                if (methods.TryGetValue((type, name + signature), out found))
                    return found;
            }
            var parameters = ParameterTypes(signature);
            IEnumerable<MethodBase> candidates = name == "<init>"
                ? type.GetConstructors(BindingFlags.Instance | All)
                : type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy | All).Where(m => m.Name == name);
            var fitting = candidates.Select(m => (m, p: m.GetParameters()))
                .Where(c => c.p.Length == parameters.Count && c.p.Select((p, i) => Fits(parameters[i], p.ParameterType)).All(b => b))
                .ToList();
            if (fitting.Count == 0)
                throw new MissingMethodException($"The Java class {ClassNameOf(type)} has no method {name}{signature}.");
            // Among overloads that fit, the one whose parameters name the signature's classes exactly wins.
            found = fitting.OrderByDescending(c => c.p.Select((p, i) => Descriptor(p.ParameterType) == parameters[i]).Count(b => b)).First().m;
            lock (gate)
                methods[(type, name + signature)] = found;
            return found;
        }

        static string ClassNameOf(Type type) => type.GetCustomAttribute<JavaClassAttribute>(false)?.Name ?? type.FullName;

        static object Coerce(object value, Type type)
        {
            if (value is sbyte b && type == typeof(byte))
                return unchecked((byte) b);
            if (value == null || type.IsInstanceOfType(value) || !type.IsPrimitive)
                return value;
            return Convert.ChangeType(value, type);
        }

        static object Run(MethodBase method, object target, object[] args)
        {
            var parameters = method.GetParameters();
            for (int i = 0; i < args.Length; i++)
                args[i] = Coerce(args[i], parameters[i].ParameterType);
            try {
                return method.Invoke(method.IsStatic ? null : target, args);
            } catch (TargetInvocationException e) {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Runs a Java-side method (no managed override) on an object, or a static one when target is a Type.</summary>
        public static object Invoke(object target, string name, string signature, object[] args)
        {
            var type = target as Type ?? target.GetType();
            return Run(FindMethod(type, name, signature), target is Type ? null : target, args);
        }

        /// <summary>new: a Java-side object of the class, through its constructor with this signature.</summary>
        public static object New(string className, string signature, object[] args)
        {
            var instance = Allocate(className, null);
            Construct(instance, signature, args);
            return instance;
        }

        // StartCreateInstance: an unconstructed object of the Java-side class, or a placeholder for a managed one.
        internal static object Allocate(string className, Type managedType)
        {
            var javaClass = managedType != null ? JavaSideOf(managedType) : JavaClass(className);
            if (javaClass == null && (managedType != null || BoundType(className) != null))
                return new Pending();
            if (javaClass == null)
                throw new TypeLoadException($"No Java-side class {className} is registered.");
            return RuntimeHelpers.GetUninitializedObject(javaClass);
        }

        // FinishCreateInstance: runs the Java constructor; a managed object has none.
        internal static void Construct(object instance, string signature, object[] args)
        {
            if (!(instance is Java.Lang.Object))
                Run(FindMethod(instance.GetType(), "<init>", signature), instance, args);
        }

        static MemberInfo FindField(Type type, string name, bool isStatic)
        {
            var flags = All | (isStatic ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
            var member = (MemberInfo) type.GetField(name, flags) ?? type.GetProperty(name, flags);
            if (member == null && isStatic)
                member = type.GetInterfaces().Select(i => i.GetField(name, BindingFlags.Static | All)).FirstOrDefault(f => f != null);
            return member ?? throw new MissingFieldException(ClassNameOf(type), name);
        }

        /// <summary>Reads a Java field; target is the object, or the class's Type for a static field.</summary>
        public static object GetField(object target, string name)
        {
            var member = FindField(target as Type ?? target.GetType(), name, target is Type);
            var owner = target is Type ? null : target;
            return member is FieldInfo f ? f.GetValue(owner) : ((PropertyInfo) member).GetValue(owner);
        }

        public static void SetField(object target, string name, object value)
        {
            var member = FindField(target as Type ?? target.GetType(), name, target is Type);
            var owner = target is Type ? null : target;
            if (member is FieldInfo f)
                f.SetValue(owner, Coerce(value, f.FieldType));
            else
                ((PropertyInfo) member).SetValue(owner, Coerce(value, ((PropertyInfo) member).PropertyType));
        }

        // ---- calls from the Java side ----

        /// <summary>
        /// A virtual Java call made by Java-side code: reaches the managed implementation when the target's peer
        /// has one (through the connector of its [Register]), otherwise runs the Java-side method.
        /// </summary>
        public static object Call(object target, string name, string signature, params object[] args)
        {
            var peer = PeerOf(target);
            var connector = peer == null ? null : Connector(peer.GetType(), name, signature);
            if (connector == null)
                return Invoke(target, name, signature, args);
            var parameters = connector.Method.GetParameters();
            var call = new object[parameters.Length];
            var locals = new List<IntPtr> { NewRef(target) };
            call[0] = IntPtr.Zero;
            call[1] = locals[0];
            try {
                for (int i = 2; i < call.Length; i++) {
                    if (parameters[i].ParameterType == typeof(IntPtr) && !(args[i - 2] is IntPtr)) {
                        locals.Add(NewRef(args[i - 2]));
                        call[i] = locals[locals.Count - 1];
                    } else {
                        call[i] = Coerce(args[i - 2], parameters[i].ParameterType);
                    }
                }
                object result;
                try {
                    result = connector.DynamicInvoke(call);
                } catch (TargetInvocationException e) {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    throw;
                }
                if (connector.Method.ReturnType != typeof(IntPtr))
                    return result;
                var returned = Resolve((IntPtr) result);
                DeleteRef((IntPtr) result);
                return returned;
            } finally {
                foreach (var handle in locals)
                    DeleteRef(handle);
            }
        }

        // The connector delegate of the managed method that implements name+signature in a peer type, if any.
        static Delegate Connector(Type peerType, string name, string signature)
        {
            lock (gate) {
                if (connectors.TryGetValue((peerType, name + signature), out var cached))
                    return cached;
            }
            // Only a method implemented outside the bound types is managed code; a bound type's own runs on the Java side.
            bool Managed(MethodInfo implementation) => implementation.DeclaringType.GetCustomAttribute<RegisterAttribute>(false)?.DoNotGenerateAcw != true;
            bool Named(MethodInfo m, out RegisterAttribute r) =>
                (r = m.GetCustomAttribute<RegisterAttribute>(false)) != null && r.Name == name && r.Signature == signature && !string.IsNullOrEmpty(r.Connector);
            Delegate found = null;
            // A bound interface's method, implemented by the peer.
            foreach (var iface in peerType.GetInterfaces()) {
                var map = peerType.GetInterfaceMap(iface);
                for (int i = 0; i < map.InterfaceMethods.Length && found == null; i++) {
                    if (Named(map.InterfaceMethods[i], out var r) && Managed(map.TargetMethods[i]))
                        found = MakeConnector(iface, r.Connector);
                }
            }
            // A bound class's virtual method, overridden in the peer's managed class.
            var implementations = peerType.GetMethods(BindingFlags.Instance | All);
            foreach (var t in Chain(peerType)) {
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.DeclaredOnly | All)) {
                    if (found == null && Named(m, out var r) && Managed(implementations.FirstOrDefault(x => x.GetBaseDefinition() == m.GetBaseDefinition()) ?? m))
                        found = MakeConnector(t, r.Connector);
                }
            }
            lock (gate)
                connectors[(peerType, name + signature)] = found;
            return found;
        }

        static Delegate MakeConnector(Type declaringType, string connector)
        {
            var parts = connector.Split(new[] { ':' }, 2);
            var type = parts.Length > 1 ? Type.GetType(parts[1].Replace('/', '+'), true) : declaringType;
            var getHandler = type.GetMethod(parts[0], BindingFlags.Static | All, null, Type.EmptyTypes, null)
                ?? throw new MissingMethodException(type.FullName, parts[0]);
            return (Delegate) getHandler.Invoke(null, null);
        }

        // ---- JNI arguments ----

        public static unsafe object[] Arguments(string signature, JniArgumentValue* args)
        {
            var types = ParameterTypes(signature);
            var result = new object[types.Count];
            for (int i = 0; i < result.Length; i++)
                result[i] = args[i].ToJava(types[i][0]);
            return result;
        }
    }
}
