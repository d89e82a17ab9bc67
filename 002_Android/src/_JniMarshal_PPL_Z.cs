/*
 * Native callback shape: env and class handle, then one pointer; returns a bool.
 */
using System;

internal delegate bool
	_JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
