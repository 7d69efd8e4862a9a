// Stand-in for the Unity engine (UnityEngine): only the members that src/ and the example host call.
// It does the vector and rotation arithmetic, keeps the objects that exist and hands messages to
// their scripts; it has no physics, rendering or scene loading. What the host sets or reads is a
// plain static or field.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => this * (1 / magnitude);
		public static Vector3 Normalize(Vector3 value) => value.normalized;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
	}

	// Unity's conventions: +90 degrees about y takes forward to right; Euler angles apply z, then x,
	// then y, as System.Numerics' yaw, pitch and roll do.
	public struct Quaternion
	{
		private System.Numerics.Quaternion q;

		private Quaternion(System.Numerics.Quaternion q)
		{
			this.q = q;
		}

		public static Quaternion identity => new Quaternion(System.Numerics.Quaternion.Identity);

		public static Quaternion Euler(float x, float y, float z) =>
			new Quaternion(System.Numerics.Quaternion.CreateFromYawPitchRoll(y * Deg2Rad, x * Deg2Rad, z * Deg2Rad));

		// With the world's up kept up: a turn about y, then a tilt about x.
		public static Quaternion LookRotation(Vector3 forward) =>
			Euler(-MathF.Atan2(forward.y, MathF.Sqrt(forward.x * forward.x + forward.z * forward.z)) / Deg2Rad, MathF.Atan2(forward.x, forward.z) / Deg2Rad, 0);

		// In degrees, each from 0 up to 360.
		public Vector3 eulerAngles => new Vector3(
			Degrees(MathF.Asin(Math.Clamp(2 * (q.W * q.X - q.Y * q.Z), -1, 1))),
			Degrees(MathF.Atan2(2 * (q.X * q.Z + q.W * q.Y), 1 - 2 * (q.X * q.X + q.Y * q.Y))),
			Degrees(MathF.Atan2(2 * (q.X * q.Y + q.W * q.Z), 1 - 2 * (q.X * q.X + q.Z * q.Z))));

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			System.Numerics.Vector3 turned = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(point.x, point.y, point.z), rotation.q);
			return new Vector3(turned.X, turned.Y, turned.Z);
		}

		private const float Deg2Rad = MathF.PI / 180;

		private static float Degrees(float radians) => radians < 0 ? radians / Deg2Rad + 360 : radians / Deg2Rad;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class Object
	{
		public static implicit operator bool(Object exists) => exists is not null;

		// Copies a GameObject and copies of its components.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			foreach (Component component in source.components)
			{
				if (!(component is Transform))
				{
					Component clone = (Component)component.MemberwiseClone();
					clone.gameObject = copy;
					copy.components.Add(clone);
				}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		// The objects that exist, in the order they were made.
		public static readonly List<GameObject> all = new List<GameObject>();

		public string name;

		public readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			all.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));

		public static GameObject Find(string name) => all.Find(gameObject => gameObject.name == name);

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public Component GetComponent(string type) => components.Find(component => component.GetType().Name == type);

		// By name, the engine's own components.
		public Component AddComponent(string className) => AddComponent(Type.GetType("UnityEngine." + className));

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		private Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// Calls methodName on every script of this object that has it.
		public void SendMessage(string methodName, params object[] value)
		{
			foreach (Component script in components.ToArray())
			{
				if (script is MonoBehaviour)
				{
					script.GetType().GetMethod(methodName)?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, value, null);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Animation animation => (Animation)GetComponent(typeof(Animation));
		public GUITexture guiTexture => (GUITexture)GetComponent(typeof(GUITexture));

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		public Vector3 forward => rotation * Vector3.forward;

		public void Translate(Vector3 translation) => position += rotation * translation;

		public void Rotate(float xAngle, float yAngle, float zAngle) => rotation *= Quaternion.Euler(xAngle, yAngle, zAngle);

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Console.WriteLine(message);
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public class CharacterController : Component
	{
		// No colliders here: the whole motion is made.
		public void Move(Vector3 motion) => transform.position += motion;
	}

	public enum RigidbodyConstraints
	{
		FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
		public bool freezeRotation;
	}

	public class SpringJoint : Component
	{
		public Rigidbody connectedBody;
		public float spring;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	// A clip is a blank placeholder known by its name; enabled while it plays.
	public class AnimationState
	{
		public string name;
		public int layer;
		public float speed = 1;
		public bool enabled;
	}

	public class Animation : Behaviour
	{
		public readonly List<AnimationState> states = new List<AnimationState>();

		public AnimationState this[string name] => states.Find(state => state.name == name);

		// Stops the other clips of its layer.
		public void Play(string animation)
		{
			AnimationState clip = this[animation];
			foreach (AnimationState state in states)
			{
				state.enabled = state == clip || state.enabled && state.layer != clip.layer;
			}
		}
	}

	public class Texture : Object
	{
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public static class GUI
	{
		// Set by the host each frame: where the pointer is held (GUI points, origin top left) or
		// null, and whether it went down this frame. Read by the host: the labels drawn.
		public static Vector3? pointer;
		public static bool pressed;
		public static readonly List<string> labels = new List<string>();

		public static bool RepeatButton(Rect position, string text) => Inside(position);

		public static bool Button(Rect position, string text) => pressed && Inside(position);

		public static void Label(Rect position, string text) => labels.Add(text);

		private static bool Inside(Rect area) => pointer is Vector3 point
			&& point.x >= area.x && point.x < area.x + area.width && point.y >= area.y && point.y < area.y + area.height;
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
	}

	public static class Input
	{
		// Set by the host: each axis by name.
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	public static class Screen
	{
		public static int width;
		public static int height;
	}

	public static class Mathf
	{
		public static float Sin(float f) => MathF.Sin(f);
		public static float Cos(float f) => MathF.Cos(f);
	}

	public static class Debug
	{
		public static void LogError(object message) => Console.Error.WriteLine(message);
	}

	// No scenes exist here: the level asked for and a quit are only recorded.
	public static class Application
	{
		public static string loadedLevelName;
		public static bool quitAsked;

		public static void LoadLevel(string name) => loadedLevelName = name;

		public static void Quit() => quitAsked = true;
	}
}
