using UnityEngine;

/// <summary>
/// this delegate (method) must return a bool: return true if processed
/// </summary>
public delegate bool vp_TouchButtonActionEventHandler(string action, bool hold = false);
