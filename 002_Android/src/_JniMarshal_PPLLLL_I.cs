/*
 * Delegate type taking environment and class pointers plus four pointer arguments, returning an
 * int.
 */
using System;

internal delegate int
	_JniMarshal_PPLLLL_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
