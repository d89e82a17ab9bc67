/*
 * Delegate type taking environment and class pointers plus one pointer argument, returning a
 * pointer.
 */
using System;

internal delegate IntPtr
	_JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
