// Stand-in for the Unity engine's media, navigation and physics pieces (not Unity's code): sound,
// animation, camera, agent, sphere colliders and the ray cast against them. Art is a blank texture.
using System;

namespace UnityEngine
{
	public class Texture2D : Object { }

	public class AudioSource : Component
	{
		public float volume = 1f;
		public bool isPlaying;

		public void Play() { isPlaying = true; }
	}

	public class Animation : Component
	{
		string playing;

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public bool IsPlaying(string animation) { return playing == animation; }
	}

	public class Camera : Component
	{
		public float fieldOfView = 60f;
	}

	public class NavMeshAgent : Component
	{
		public float speed = 3.5f;
	}

	// A sphere about its object's position.
	public class SphereCollider : Component
	{
		public float radius = 0.5f;
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public SphereCollider collider;
	}

	public static class Physics
	{
		// The nearest sphere on an active object that the ray meets.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			Vector3 ray = direction.normalized;
			foreach (GameObject go in EngineHost.Objects)
			{
				SphereCollider sphere = go.GetComponent<SphereCollider>();
				if (!go.activeSelf || sphere == null)
					continue;
				Vector3 offset = origin - go.transform.position;
				float b = Vector3.Dot(offset, ray), c = Vector3.Dot(offset, offset) - sphere.radius * sphere.radius;
				float root = b * b - c;
				if (root < 0f)
					continue;
				float half = (float)Math.Sqrt(root);
				if (-b + half < 0f)
					continue;
				float distance = Math.Max(-b - half, 0f);
				if (distance < hitInfo.distance)
					hitInfo = new RaycastHit { point = origin + ray * distance, distance = distance, collider = sphere };
			}
			return hitInfo.collider != null;
		}
	}
}
