// Stand-in for Unity: values, maths, time, input, logging, the application and its scene loading.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public static class Mathf
	{
		// As in Unity, the minimum is applied first: a value below it gives the minimum even when max < min.
		public static int Clamp(int value, int min, int max) { return value < min ? min : value > max ? max : value; }
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		/// <summary>The maximum is excluded; an empty range gives the minimum.</summary>
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode { None, B, Escape }

	public static class Input
	{
		internal static KeyCode held;
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 acceleration { get; internal set; }
		public static bool GetKey(KeyCode key) { return held == key; }
		/// <summary>
		/// Same as GetKey here, unlike Unity, where it is true only in the frame the key went down.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) { return held == key; }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out var v) ? v : 0; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForSecondsRealtime
	{
		internal readonly float seconds;
		public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation
	{
		internal int scene;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel(int index) { Host.pendingLoad = index; }
		public static void LoadLevel(string name) { LoadLevel(Host.SceneIndex(name)); }
		public static AsyncOperation LoadLevelAsync(int index) { return Host.loading = new AsyncOperation { scene = index }; }
		public static AsyncOperation LoadLevelAsync(string name) { return LoadLevelAsync(Host.SceneIndex(name)); }
		public static void Quit() { Debug.Log("Application.Quit"); Host.HasQuit = true; }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
