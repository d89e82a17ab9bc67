// Stand-in for Java.Interop's JniPeerMembers: a bound class's member table; every call is resolved by
// "name.signature" against the Java-side class of the stand-in VM (JavaVM.cs).
using System;

namespace Java.Interop
{
    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields();
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType => JniType.Get(JniPeerTypeName);
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }

        // "name.signature" split at the first dot (Java names have none).
        internal static (string name, string signature) Split(string encodedMember)
        {
            int dot = encodedMember.IndexOf('.');
            return (encodedMember.Substring(0, dot), encodedMember.Substring(dot + 1));
        }

        internal static object Self(IJavaPeerable self) => JavaVM.Resolve(self.PeerReference.Handle);
    }

    public sealed class JniInstanceMethods
    {
        readonly JniPeerMembers members;

        internal JniInstanceMethods(JniPeerMembers members)
        {
            this.members = members;
        }

        public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
        {
            return new JniObjectReference(JavaVM.NewRef(JavaVM.Allocate(members.JniPeerTypeName, declaringType ?? members.ManagedPeerType)));
        }

        public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
        {
            JavaVM.Construct(JniPeerMembers.Self(self), constructorSignature, JavaVM.Arguments(constructorSignature, parameters));
        }

        // Bound calls run the Java-side method; a managed override calling its base lands here too.
        unsafe object Invoke(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            var (name, signature) = JniPeerMembers.Split(encodedMember);
            return JavaVM.Invoke(JniPeerMembers.Self(self), name, signature, JavaVM.Arguments(signature, parameters));
        }

        unsafe JniObjectReference InvokeObject(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
            new JniObjectReference(JavaVM.NewRef(Invoke(encodedMember, self, parameters)));

        public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke(encodedMember, self, parameters);
        public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool) Invoke(encodedMember, self, parameters);
        public unsafe int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToInt32(Invoke(encodedMember, self, parameters));
        public unsafe float InvokeVirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToSingle(Invoke(encodedMember, self, parameters));
        public unsafe double InvokeVirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToDouble(Invoke(encodedMember, self, parameters));
        public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => InvokeObject(encodedMember, self, parameters);
        /// <summary>
        /// In this stub the nonvirtual calls go through the same Invoke as the virtual ones and
        /// dispatch on the Java-side object. Java.Interop instead calls the declaring class's own
        /// method, with no virtual dispatch.
        /// </summary>
        public unsafe void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke(encodedMember, self, parameters);
        public unsafe bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool) Invoke(encodedMember, self, parameters);
        public unsafe sbyte InvokeNonvirtualSByteMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => unchecked((sbyte) Convert.ToInt32(Invoke(encodedMember, self, parameters)));
        public unsafe int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToInt32(Invoke(encodedMember, self, parameters));
        public unsafe float InvokeNonvirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToSingle(Invoke(encodedMember, self, parameters));
        public unsafe double InvokeNonvirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToDouble(Invoke(encodedMember, self, parameters));
        public unsafe JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => InvokeObject(encodedMember, self, parameters);
        public unsafe void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke(encodedMember, self, parameters);
        public unsafe int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToInt32(Invoke(encodedMember, self, parameters));
        public unsafe JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => InvokeObject(encodedMember, self, parameters);
    }

    public sealed class JniStaticMethods
    {
        readonly JniPeerMembers members;

        internal JniStaticMethods(JniPeerMembers members)
        {
            this.members = members;
        }

        unsafe object Invoke(string encodedMember, JniArgumentValue* parameters)
        {
            var (name, signature) = JniPeerMembers.Split(encodedMember);
            return JavaVM.Invoke(members.JniPeerType.JavaClass, name, signature, JavaVM.Arguments(signature, parameters));
        }

        public unsafe void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => Invoke(encodedMember, parameters);
        public unsafe bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => (bool) Invoke(encodedMember, parameters);
        public unsafe int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => Convert.ToInt32(Invoke(encodedMember, parameters));
        public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) =>
            new JniObjectReference(JavaVM.NewRef(Invoke(encodedMember, parameters)));
    }

    public sealed class JniInstanceFields
    {
        internal JniInstanceFields()
        {
        }

        /// <summary>
        /// Only the name part of encodedMember is used here, and the field's type signature is
        /// ignored. Java.Interop looks the field up by both name and signature.
        /// </summary>
        static object Get(string encodedMember, IJavaPeerable self) => JavaVM.GetField(JniPeerMembers.Self(self), JniPeerMembers.Split(encodedMember).name);

        static void Set(string encodedMember, IJavaPeerable self, object value) => JavaVM.SetField(JniPeerMembers.Self(self), JniPeerMembers.Split(encodedMember).name, value);

        public int GetInt32Value(string encodedMember, IJavaPeerable self) => Convert.ToInt32(Get(encodedMember, self));
        public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => new JniObjectReference(JavaVM.NewRef(Get(encodedMember, self)));
        public void SetValue(string encodedMember, IJavaPeerable self, int value) => Set(encodedMember, self, value);
        public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => Set(encodedMember, self, JavaVM.Resolve(value.Handle));
    }

    public sealed class JniStaticFields
    {
        readonly JniPeerMembers members;

        internal JniStaticFields(JniPeerMembers members)
        {
            this.members = members;
        }

        public JniObjectReference GetObjectValue(string encodedMember) =>
            new JniObjectReference(JavaVM.NewRef(JavaVM.GetField(members.JniPeerType.JavaClass, JniPeerMembers.Split(encodedMember).name)));
    }
}
