/*
 * Native callback shape: env and class handle, then a pointer and an int; returns nothing.
 */
using System;

internal delegate void
	_JniMarshal_PPLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
