/*
 * Native callback shape: JNI env and class handle, then three ints; returns a pointer.
 */
using System;

internal delegate IntPtr
	_JniMarshal_PPIII_L (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2);
