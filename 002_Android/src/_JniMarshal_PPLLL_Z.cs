/*
 * Native callback shape: env and class handle, then three pointers; returns a bool.
 */
using System;

internal delegate bool
	_JniMarshal_PPLLL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
