/*
 * Native callback shape: env and class handle, then a pointer and an int; returns a pointer.
 */
using System;

internal delegate IntPtr
	_JniMarshal_PPLI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
