// Stand-in for Mono.Android's Android.Runtime.JValue: one argument of a classic JNI call (the same jvalue as a JniArgumentValue).
using System;
using Java.Interop;

namespace Android.Runtime
{
    public struct JValue
    {
        readonly JniArgumentValue value;

        public JValue(bool value) { this.value = new JniArgumentValue(value); }
        public JValue(sbyte value) { this.value = new JniArgumentValue(value); }
        public JValue(char value) { this.value = new JniArgumentValue(value); }
        public JValue(short value) { this.value = new JniArgumentValue(value); }
        public JValue(int value) { this.value = new JniArgumentValue(value); }
        public JValue(long value) { this.value = new JniArgumentValue(value); }
        public JValue(float value) { this.value = new JniArgumentValue(value); }
        public JValue(double value) { this.value = new JniArgumentValue(value); }
        public JValue(IntPtr value) { this.value = new JniArgumentValue(value); }
        public JValue(IJavaObject value) { this.value = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle); }
    }
}
