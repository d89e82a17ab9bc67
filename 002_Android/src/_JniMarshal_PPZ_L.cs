/*
 * Delegate type taking environment and class pointers plus a bool, returning a pointer.
 */
using System;

internal delegate IntPtr
	_JniMarshal_PPZ_L (IntPtr jnienv, IntPtr klass, bool p0);
