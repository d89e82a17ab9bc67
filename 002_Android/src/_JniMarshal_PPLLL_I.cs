/*
 * Delegate type taking environment and class pointers plus three pointer arguments, returning an
 * int.
 */
using System;

internal delegate int
	_JniMarshal_PPLLL_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
