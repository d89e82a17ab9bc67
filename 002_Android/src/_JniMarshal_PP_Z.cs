/*
 * Delegate type taking only environment and class pointers, returning a bool.
 */
using System;

internal delegate bool
	_JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
