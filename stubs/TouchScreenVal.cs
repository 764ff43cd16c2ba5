// Stand-in for the shooter kit's TouchScreenVal (the kit can't be had; written from its callers):
// a touch area of the screen in GUI coordinates, set like an inspector field, and its texture.
using System.Collections.Generic;
using UnityEngine;

public class TouchScreenVal
{
	public Rect area;
	public Texture2D texture;

	readonly List<int> fingers = new List<int>(); // touches that began inside
	int frame = -1;
	bool pressed, released;
	Vector2 moved;

	// Reads the frame's touches once, whichever call comes first.
	void Track()
	{
		if (frame == Time.frameCount)
			return;
		frame = Time.frameCount;
		pressed = released = false;
		moved = new Vector2(0f, 0f);
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began && area.Contains(touch.guiPosition))
			{
				fingers.Add(touch.fingerId);
				pressed = true;
			}
			else if (!fingers.Contains(touch.fingerId))
				continue;
			else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				released = fingers.Remove(touch.fingerId);
			else
				moved += touch.deltaPosition;
		}
	}

	// A touch began inside this frame.
	public bool OnTouchPress()
	{
		Track();
		return pressed;
	}

	// A touch that began inside ended this frame.
	public bool OnTouchRelease()
	{
		Track();
		return released;
	}

	// Pixels that the touches begun inside moved since the last frame; the callers pass true for that.
	public Vector2 OnDragDirection(bool sinceLastFrame)
	{
		Track();
		return moved;
	}

	public void Draw()
	{
		GUI.DrawTexture(area, texture);
	}
}
