/*
 * Delegate type taking only environment and class pointers, returning a pointer.
 */
using System;

internal delegate IntPtr
	_JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
