// Stand-in for the Unity engine's platform services: time, screen, input fed by the host, the
// application, the log, PlayerPrefs, and the Android bridge. The Android activity's ad and
// feature-view service is not rebuilt: Call does nothing and Call<T> answers default(T).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1f;
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform { get; internal set; }
		internal static bool quitting;
		public static void Quit() { quitting = true; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; internal set; }
		public Vector2 position { get; internal set; }
		public Vector2 deltaPosition { get; internal set; }
		public float deltaTime { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input
	{
		internal static Touch[] frameTouches = new Touch[0];
		internal static KeyCode keyDown;
		public static bool multiTouchEnabled { get; set; }
		public static Touch[] touches { get { return (Touch[])frameTouches.Clone(); } }
		public static int touchCount { get { return frameTouches.Length; } }
		public static Touch GetTouch(int index) { return frameTouches[index]; }
		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && key == keyDown; }
		// As on a phone, the first touch also stands for the left mouse button.
		public static Vector3 mousePosition { get { return touchCount > 0 ? (Vector3)frameTouches[0].position : Vector3.zero; } }
		public static bool GetMouseButton(int button) { return MouseIs(button, TouchPhase.Moved) || MouseIs(button, TouchPhase.Stationary) || GetMouseButtonDown(button); }
		public static bool GetMouseButtonDown(int button) { return MouseIs(button, TouchPhase.Began); }
		public static bool GetMouseButtonUp(int button) { return MouseIs(button, TouchPhase.Ended); }
		static bool MouseIs(int button, TouchPhase phase) { return button == 0 && touchCount > 0 && frameTouches[0].phase == phase; }
	}

	public static class Debug
	{
		public static void LogError(object message) { Console.Error.WriteLine("error: " + message); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live in memory only and are lost when the program ends, unlike Unity, which saves
		/// them.
		/// </summary>
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}
		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public class AndroidJavaObject
	{
		public void Call(string methodName, params object[] args) { }
		public T Call<T>(string methodName, params object[] args) { return default(T); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
		public T GetStatic<T>(string fieldName)
		{
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject() : default(T);
		}
	}
}
