/*
 * Generic callback delegate shapes taking zero to three arguments, in versions that return nothing
 * and versions that return a value of type R.
 */
using UnityEngine;

public delegate void vp_GlobalCallback();
public delegate void vp_GlobalCallback<T>(T arg1);
public delegate void vp_GlobalCallback<T, U>(T arg1, U arg2);
public delegate void vp_GlobalCallback<T, U, V>(T arg1, U arg2, V arg3);

public delegate R vp_GlobalCallbackReturn<R>();
public delegate R vp_GlobalCallbackReturn<T, R>(T arg1);
public delegate R vp_GlobalCallbackReturn<T, U, R>(T arg1, U arg2);
public delegate R vp_GlobalCallbackReturn<T, U, V, R>(T arg1, U arg2, V arg3);
