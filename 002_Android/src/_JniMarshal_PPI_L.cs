/*
 * Delegate type taking environment and class pointers plus an int, returning a pointer.
 */
using System;

internal delegate IntPtr
	_JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
