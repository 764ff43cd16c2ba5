// Stand-in for the Unity engine (not Unity's code): objects, their components and behaviours, as
// much as the game's scripts call. AddComponent adds the [RequireComponent] types first and calls
// Awake; Destroy takes effect at the end of a frame (see EngineHost).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a missing or destroyed object tests false.
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		// Goes at the end of the frame once `t` seconds of scaled time have passed.
		public static void Destroy(Object obj, float t = 0f) { EngineHost.destroys[obj] = t; }

		internal virtual void Remove() { destroyed = true; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			EngineHost.Objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.type) == null)
					AddComponent(required.type);
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			EngineHost.Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

		internal override void Remove()
		{
			base.Remove();
			EngineHost.Objects.Remove(this);
			components.ForEach(c => c.destroyed = true);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal override void Remove()
		{
			base.Remove();
			gameObject.components.Remove(this);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class Transform : Component
	{
		public Vector3 position;
		// x looks down (positive) and up, y turns about the vertical axis, in degrees.
		public Vector3 eulerAngles;

		public Vector3 forward
		{
			get
			{
				double pitch = eulerAngles.x * Math.PI / 180, yaw = eulerAngles.y * Math.PI / 180;
				return new Vector3((float)(Math.Sin(yaw) * Math.Cos(pitch)), (float)-Math.Sin(pitch), (float)(Math.Cos(yaw) * Math.Cos(pitch)));
			}
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type type) { this.type = type; }
	}
}
