// Stand-in for the shooter kit's FPSController (the kit can't be had; written from its callers):
// the player's body, which Aim turns.
using System;
using UnityEngine;

public class FPSController : MonoBehaviour
{
	// x turns about the vertical axis and y looks up, in degrees, between straight up and down.
	public void Aim(Vector2 delta)
	{
		Vector3 angles = transform.eulerAngles;
		transform.eulerAngles = new Vector3(Math.Clamp(angles.x - delta.y, -90f, 90f), angles.y + delta.x, 0f);
	}
}
