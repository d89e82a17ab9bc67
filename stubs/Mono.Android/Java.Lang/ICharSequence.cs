// Stand-in for Java's CharSequence: text handed to views, plain or styled.
namespace Java.Lang
{
    public interface ICharSequence : Android.Runtime.IJavaObject
    {
        int Length();
        char CharAt(int index);
        string ToString();
    }
}
