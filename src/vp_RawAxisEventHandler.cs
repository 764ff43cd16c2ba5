using UnityEngine;

/// <summary>
/// this delegate (method) returns the raw value of the axis with the given id
/// </summary>
public delegate float vp_RawAxisEventHandler(string id);
