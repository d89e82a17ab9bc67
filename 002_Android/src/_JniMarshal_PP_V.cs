/*
 * Delegate type taking only environment and class pointers, returning nothing.
 */
using System;

internal delegate void
	_JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
