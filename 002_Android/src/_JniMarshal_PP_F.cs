/*
 * Native callback shape: JNI env and class handle only; returns a float.
 */
using System;

internal delegate float
	_JniMarshal_PP_F (IntPtr jnienv, IntPtr klass);
