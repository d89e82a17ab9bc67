/*
 * Native callback shape: env and class handle, then one pointer; returns an int.
 */
using System;

internal delegate int
	_JniMarshal_PPL_I (IntPtr jnienv, IntPtr klass, IntPtr p0);
