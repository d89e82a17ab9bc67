/*
 * Delegate type taking environment and class pointers plus one pointer argument, returning
 * nothing.
 */
using System;

internal delegate void
	_JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
