/*
 * Delegate type taking environment and class pointers plus two pointer arguments, returning a
 * pointer.
 */
using System;

internal delegate IntPtr
	_JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
