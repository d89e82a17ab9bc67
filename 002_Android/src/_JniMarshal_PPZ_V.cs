/*
 * Delegate type taking environment and class pointers plus a bool, returning nothing.
 */
using System;

internal delegate void
	_JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
