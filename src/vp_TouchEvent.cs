using UnityEngine;

/// <summary>
/// this delegate (method) is invoked when a touch has been started or stopped
/// </summary>
public delegate void vp_TouchesEventHandler(vp_Touch touch);
