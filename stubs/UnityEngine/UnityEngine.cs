// Stand-in for the Unity engine: only what the scripts, the example and the tests call.
using System;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Only a null check here, while Unity's bool conversion is also false for a destroyed
		/// object.
		/// </summary>
		public static implicit operator bool (Object o) => o is not null;
	}

	public class Component : Object
	{
		/// <summary>
		/// A missing method is skipped silently here, while Unity by default logs an error when no
		/// receiver is found. Unity also calls the method on every script of the game object, not
		/// just this one.
		/// </summary>
		public void SendMessage (string methodName) => GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
	}

	public class MonoBehaviour : Component
	{
		public Transform transform;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public void Translate (Vector3 translation) => position += rotation * translation;
	}

	public struct Vector2
	{
		public float x, y;
		public static Vector2 zero => default;
		public Vector2 (float x, float y) => (this.x, this.y) = (x, y);
		public static implicit operator N.Vector2 (Vector2 v) => new N.Vector2 (v.x, v.y);
		public static Vector2 operator - (Vector2 a, Vector2 b) => new Vector2 (a.x - b.x, a.y - b.y);
		public static float Distance (Vector2 a, Vector2 b) => N.Vector2.Distance (a, b);
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 forward => N.Vector3.UnitZ;
		public Vector3 (float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static implicit operator N.Vector3 (Vector3 v) => new N.Vector3 (v.x, v.y, v.z);
		public static implicit operator Vector3 (N.Vector3 v) => new Vector3 (v.X, v.Y, v.Z);
		public static Vector3 operator + (Vector3 a, Vector3 b) => N.Vector3.Add (a, b);
		public static Vector3 operator - (Vector3 a, Vector3 b) => N.Vector3.Subtract (a, b);
		public static Vector3 operator * (Vector3 a, float d) => N.Vector3.Multiply (a, d);
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity => N.Quaternion.Identity;
		public static implicit operator N.Quaternion (Quaternion q) => new N.Quaternion (q.x, q.y, q.z, q.w);
		public static implicit operator Quaternion (N.Quaternion q) => new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };
		public static Vector3 operator * (Quaternion rotation, Vector3 point) => N.Vector3.Transform (point, rotation);

		// Turns (0, 0, 1) to face forward, with up (0, 1, 0); a zero vector gives identity.
		public static Quaternion LookRotation (Vector3 forward) => N.Vector3.Zero == forward ? N.Quaternion.Identity : N.Quaternion.CreateFromRotationMatrix (N.Matrix4x4.CreateWorld (N.Vector3.Zero, N.Vector3.Negate (forward), N.Vector3.UnitY));
		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) => N.Quaternion.Slerp (a, b, Math.Clamp (t, 0, 1));
	}

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public enum TouchPhase
	{
		Began, Moved, Stationary, Ended, Canceled
	}

	public static class Input
	{
		public static Touch[] touches = [];
		public static int touchCount => touches.Length;
		public static Touch GetTouch (int index) => touches [index];
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Mathf
	{
		public static float Abs (float f) => Math.Abs (f);
		public static float Clamp (float value, float min, float max) => Math.Clamp (value, min, max);
	}
}
