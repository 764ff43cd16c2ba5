using UnityEngine;

/// <summary>
/// this delegate (method) is invoked when a manager's touch changes its
/// state between touched/not touched
/// </summary>
public delegate void vp_TouchChangedEventBinding(vp_UIControl control);
