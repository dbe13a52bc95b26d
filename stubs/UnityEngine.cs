// A plain stand-in for Unity's engine.
using System;
using System.Collections.Generic;
using System.Reflection;
using Numerics = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        internal Vector3(Numerics.Vector3 v) : this(v.X, v.Y, v.Z) { }
        internal Numerics.Vector3 v => new Numerics.Vector3(x, y, z);

        public static Vector3 up => new(0, 1, 0);
        public static Vector3 operator -(Vector3 a) => new(-a.v);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.v - b.v);
        public static Vector3 operator *(float d, Vector3 a) => new(d * a.v);
        public Vector3 normalized => v == Numerics.Vector3.Zero ? this : new(Numerics.Vector3.Normalize(v));
        public static float Dot(Vector3 a, Vector3 b) => Numerics.Vector3.Dot(a.v, b.v);
        public static float Angle(Vector3 from, Vector3 to) => MathF.Acos(Math.Clamp(Dot(from.normalized, to.normalized), -1, 1)) / Mathf.Deg2Rad;

        public static float SignedAngle(Vector3 from, Vector3 to, Vector3 axis) => Dot(axis, new(Numerics.Vector3.Cross(from.v, to.v))) < 0 ? -Angle(from, to) : Angle(from, to);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) => (this.x, this.y) = (x, y);

        public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
        public float magnitude => MathF.Sqrt(x * x + y * y);
        /// <summary>
        /// A zero vector gives NaN here, whereas Unity returns a zero vector.
        /// </summary>
        public Vector2 normalized => this * (1 / magnitude);
        public override string ToString() => $"({x:F2}, {y:F2})";
    }

    public static class Mathf
    {
        public const float PI = MathF.PI;
        public const float Deg2Rad = PI / 180;
        public static float Sin(float f) => MathF.Sin(f);
        public static float Cos(float f) => MathF.Cos(f);
        public static float Clamp01(float value) => Math.Clamp(value, 0, 1);
    }

    public static class Time
    {
        /// <summary>
        /// Callers can set it here, whereas in Unity it is read-only.
        /// </summary>
        public static float deltaTime;
    }

    public class Object
    {
        protected static readonly List<Object> made = new();

        public Object() => made.Add(this);

        public static T FindObjectOfType<T>() where T : Object => (T)made.Find(found => found is T);
    }

    public class GameObject : Object
    {
        public Transform transform;

        public GameObject() => transform = new() { gameObject = this };

        public T AddComponent<T>() where T : Component, new() => new T { gameObject = this };
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => (T)made.Find(found => found is T component && component.gameObject == gameObject);

        /// <summary>
        /// Only this component is called and a missing method is ignored, whereas Unity calls every
        /// script on the GameObject and logs an error when none has the method.
        /// </summary>
        public void SendMessage(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Transform parent;
        Numerics.Quaternion rotation = Numerics.Quaternion.Identity;

        /// <summary>
        /// The parent is ignored here, whereas Unity's forward is in world space.
        /// </summary>
        public Vector3 forward => new(Numerics.Vector3.Transform(Numerics.Vector3.UnitZ, rotation));
        public Vector3 up => new(Numerics.Vector3.Transform(Numerics.Vector3.UnitY, rotation));

        public void Rotate(Vector3 axis, float angle) => rotation *= Numerics.Quaternion.CreateFromAxisAngle(axis.v, angle * Mathf.Deg2Rad);
        public void Rotate(Vector3 eulers) => rotation *= Numerics.Quaternion.CreateFromYawPitchRoll(eulers.y * Mathf.Deg2Rad, eulers.x * Mathf.Deg2Rad, eulers.z * Mathf.Deg2Rad);
    }
}
