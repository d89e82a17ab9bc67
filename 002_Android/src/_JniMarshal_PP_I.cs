/*
 * Native callback shape: JNI env and class handle only; returns an int.
 */
using System;

internal delegate int
	_JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
