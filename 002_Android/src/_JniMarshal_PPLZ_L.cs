/*
 * Native callback shape: env and class handle, then a pointer and a bool; returns a pointer.
 */
using System;

internal delegate IntPtr
	_JniMarshal_PPLZ_L (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1);
