/*
 * Native callback shape: JNI env and class handle, then one int; returns nothing.
 */
using System;

internal delegate void
	_JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
