// Stand-in for Mono.Android's Android.Runtime.JNIEnv: the classic JNI calls, served by the stand-in VM (Java.Interop/JavaVM.cs).
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        // Method and field IDs index this table of (name, signature).
        static readonly List<(string name, string signature)> ids = new List<(string, string)>();

        /// <summary>
        /// Member IDs depend only on name and signature here. The class argument of GetMethodID,
        /// GetStaticMethodID and GetStaticFieldID is ignored, and no lookup can fail. Mono.Android
        /// instead resolves the member in that class and throws NoSuchMethodError or
        /// NoSuchFieldError when it is absent.
        /// </summary>
        static IntPtr Id(string name, string signature)
        {
            lock (ids) {
                int i = ids.IndexOf((name, signature));
                if (i < 0) {
                    ids.Add((name, signature));
                    i = ids.Count - 1;
                }
                return new IntPtr(i + 1);
            }
        }

        static (string name, string signature) Member(IntPtr id)
        {
            lock (ids)
                return ids[id.ToInt32() - 1];
        }

        static Type Class(IntPtr jclass) => ((JniType) JavaVM.Resolve(jclass)).JavaClass;

        // ---- references, strings, arrays ----

        public static IntPtr NewGlobalRef(IntPtr jobject) => JavaVM.NewRef(JavaVM.Resolve(jobject));
        public static void DeleteGlobalRef(IntPtr jobject) => JavaVM.DeleteRef(jobject);
        /// <summary>
        /// Here both kinds of reference go to JavaVM.DeleteRef, while Mono.Android calls the
        /// separate JNI functions for local and global references.
        /// </summary>
        public static void DeleteLocalRef(IntPtr jobject) => JavaVM.DeleteRef(jobject);
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : NewGlobalRef(value.Handle);
        public static IntPtr NewString(string text) => JavaVM.NewRef(text);

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var text = (string) JavaVM.Resolve(value);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaVM.DeleteRef(value);
            return text;
        }

        /// <summary>A new Java array holding a copy of the elements (the Java objects of peers).</summary>
        public static IntPtr NewArray<T>(T[] array)
        {
            if (array == null)
                return IntPtr.Zero;
            var result = Array.CreateInstance(JavaElementType(typeof(T)), array.Length);
            CopyArray(array, result);
            return JavaVM.NewRef(result);
        }

        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            var source = (Array) JavaVM.Resolve(src);
            for (int i = 0; i < dest.Length; i++)
                dest[i] = (T) JavaVM.ToManaged(source.GetValue(i), typeof(T));
        }

        public static void CopyArray<T>(T[] src, IntPtr dest) => CopyArray(src, (Array) JavaVM.Resolve(dest));

        static void CopyArray<T>(T[] src, Array dest)
        {
            for (int i = 0; i < src.Length; i++)
                dest.SetValue(JavaVM.ToJava(src[i]), i);
        }

        public static Array GetArray(IntPtr array, JniHandleOwnership transfer, Type elementType)
        {
            if (array == IntPtr.Zero)
                return null;
            var source = (Array) JavaVM.Resolve(array);
            var result = Array.CreateInstance(elementType, source.Length);
            for (int i = 0; i < source.Length; i++)
                result.SetValue(JavaVM.ToManaged(source.GetValue(i), elementType), i);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaVM.DeleteRef(array);
            return result;
        }

        internal static Type JavaElementType(Type type)
        {
            if (type.IsPrimitive || type == typeof(string))
                return type;
            var name = type.GetCustomAttributes(typeof(RegisterAttribute), false) is RegisterAttribute[] r && r.Length > 0 ? r[0].Name : null;
            return (name == null ? null : JavaVM.JavaClass(name)) ?? (JavaVM.IsManagedOnly(type) ? type : typeof(object));
        }

        // ---- classes ----

        public static IntPtr FindClass(string classname) => JniType.Get(classname).PeerReference.Handle;

        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass(classname);
            return cachedJniClassHandle;
        }

        public static IntPtr GetObjectClass(IntPtr jobject) => NewGlobalRef(FindClass(JavaVM.ClassNameOf(JavaVM.Resolve(jobject))));
        public static bool IsInstanceOf(IntPtr jobject, IntPtr jclass) => JavaVM.IsInstance(JavaVM.Resolve(jobject), ((JniType) JavaVM.Resolve(jclass)).Name);
        public static string GetClassNameFromInstance(IntPtr jobject) => JavaVM.ClassNameOf(JavaVM.Resolve(jobject)).Replace('/', '.');
        public static string GetJniName(Type type) => JavaVM.JniName(type);

        // ---- member IDs and fields ----

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => Id(name, signature);
        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) => Id(name, signature);
        public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature) => Id(name, signature);
        public static IntPtr GetStaticObjectField(IntPtr kls, IntPtr fieldID) => JavaVM.NewRef(JavaVM.GetField(Class(kls), Member(fieldID).name));

        // ---- calls ----

        static unsafe object[] Arguments(IntPtr id, JValue* args) => JavaVM.Arguments(Member(id).signature, (JniArgumentValue*) args);

        // A virtual call: a managed implementation of the method (a listener, an override) is reached too.
        static unsafe object Call(IntPtr jobject, IntPtr id, JValue* args) =>
            JavaVM.Call(JavaVM.Resolve(jobject), Member(id).name, Member(id).signature, Arguments(id, args));

        static unsafe object CallNonvirtual(IntPtr jobject, IntPtr id, JValue* args) =>
            JavaVM.Invoke(JavaVM.Resolve(jobject), Member(id).name, Member(id).signature, Arguments(id, args));

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms);
        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool) Call(jobject, jmethod, parms);
        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToInt32(Call(jobject, jmethod, parms));
        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaVM.NewRef(Call(jobject, jmethod, parms));
        /// <summary>
        /// The jclass argument is ignored in these stubs. In JNI it names the class whose
        /// implementation a nonvirtual call runs.
        /// </summary>
        public static unsafe void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallNonvirtual(jobject, jmethod, parms);
        public static unsafe bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (bool) CallNonvirtual(jobject, jmethod, parms);
        public static unsafe int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Convert.ToInt32(CallNonvirtual(jobject, jmethod, parms));
        public static unsafe IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaVM.NewRef(CallNonvirtual(jobject, jmethod, parms));

        public static unsafe IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) =>
            JavaVM.NewRef(JavaVM.Invoke(Class(jclass), Member(jmethod).name, Member(jmethod).signature, Arguments(jmethod, parms)));

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) CallVoidMethod(jobject, jmethod, p); }
        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) return CallBooleanMethod(jobject, jmethod, p); }
        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) return CallIntMethod(jobject, jmethod, p); }
        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) return CallObjectMethod(jobject, jmethod, p); }
        public static unsafe void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) CallNonvirtualVoidMethod(jobject, jclass, jmethod, p); }
        public static unsafe bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) return CallNonvirtualBooleanMethod(jobject, jclass, jmethod, p); }
        public static unsafe int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) return CallNonvirtualIntMethod(jobject, jclass, jmethod, p); }
        public static unsafe IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) return CallNonvirtualObjectMethod(jobject, jclass, jmethod, p); }
        public static unsafe IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) return CallStaticObjectMethod(jclass, jmethod, p); }

        // ---- construction: Start allocates, Finish runs the Java constructor ----

        public static unsafe IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters) => JavaVM.NewRef(JavaVM.Allocate(JavaVM.JniName(type), type));
        public static unsafe IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, JValue* constructorParameters) => JavaVM.NewRef(JavaVM.Allocate(jniClassName, null));
        public static unsafe IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) => JavaVM.NewRef(JavaVM.Allocate(((JniType) JavaVM.Resolve(jclass)).Name, null));
        public static unsafe IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters) => StartCreateInstance(type, jniCtorSignature, (JValue*) null);
        public static unsafe IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] constructorParameters) => StartCreateInstance(jniClassName, jniCtorSignature, (JValue*) null);
        public static unsafe IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) => StartCreateInstance(jclass, constructorId, (JValue*) null);

        public static unsafe void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters) =>
            JavaVM.Construct(JavaVM.Resolve(instance), jniCtorSignature, JavaVM.Arguments(jniCtorSignature, (JniArgumentValue*) constructorParameters));

        public static unsafe void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) =>
            FinishCreateInstance(instance, Member(constructorId).signature, constructorParameters);

        public static unsafe void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { fixed (JValue* p = constructorParameters) FinishCreateInstance(instance, jniCtorSignature, p); }
        public static unsafe void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { fixed (JValue* p = constructorParameters) FinishCreateInstance(instance, jclass, constructorId, p); }
    }
}
