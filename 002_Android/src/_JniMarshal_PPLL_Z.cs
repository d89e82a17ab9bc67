/*
 * Native callback shape: env and class handle, then two pointers; returns a bool.
 */
using System;

internal delegate bool
	_JniMarshal_PPLL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
