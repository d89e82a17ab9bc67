/*
 * Delegate type taking environment and class pointers plus two pointer arguments, returning
 * nothing.
 */
using System;

internal delegate void
	_JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
