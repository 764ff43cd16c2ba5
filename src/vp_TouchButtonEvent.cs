using UnityEngine;

/// <summary>
/// this delegate (method) is invoked when a touch button has been hit
/// </summary>
public delegate void vp_TouchButtonEventBinding();
