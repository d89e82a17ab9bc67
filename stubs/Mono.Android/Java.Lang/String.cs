// Stand-in for Java's String as a CharSequence handed to views.
namespace Java.Lang
{
    /// <summary>
    /// A bad index throws IndexOutOfRangeException, not Java's StringIndexOutOfBoundsException.
    /// </summary>
    public sealed class String : Object, ICharSequence
    {
        readonly string _value;

        public String(string value) { _value = value ?? ""; }

        public int Length() => _value.Length;
        public char CharAt(int index) => _value[index];
        public override string ToString() => _value;
        public override bool Equals(object obj) => obj is String s && s._value == _value;
        public override int GetHashCode() => _value.GetHashCode();
    }
}
