/*
 * Native callback shape: JNI env and class handle only; returns a double.
 */
using System;

internal delegate double
	_JniMarshal_PP_D (IntPtr jnienv, IntPtr klass);
