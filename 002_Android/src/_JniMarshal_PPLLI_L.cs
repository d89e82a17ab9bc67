/*
 * Native callback shape: env and class handle, then two pointers and an int; returns a pointer.
 */
using System;

internal delegate IntPtr
	_JniMarshal_PPLLI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2);
