/*
 * Delegate type taking environment and class pointers, two pointers, an int, then a pointer;
 * returns nothing.
 */
using System;

internal delegate void
	_JniMarshal_PPLLIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2, IntPtr p3);
