// Stand-in for UnityEngine.Time and Input: deterministic frames of Engine.FrameTime, scaled by timeScale;
// input state that the host sets each frame (mouse, touches, keys, device orientation).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		static double _time, _fixedTime;
		static float _delta;
		static bool inFixed;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;

		public static float time { get { return (float)(inFixed ? _fixedTime : _time); } }
		public static float deltaTime { get { return inFixed ? fixedDeltaTime : _delta; } }
		public static float timeSinceLevelLoad { get { return time - Engine.levelLoadTime; } }

		internal static void Reset() { _time = _fixedTime = 0; _delta = 0; timeScale = 1; inFixed = false; }
		internal static void BeginFrame(float real)
		{
			_delta = real * timeScale;
			_time += _delta;
		}
		internal static bool NextFixedStep()
		{
			if (_fixedTime + fixedDeltaTime > _time + 1e-5f) return false;
			_fixedTime += fixedDeltaTime;
			inFixed = true;
			return true;
		}
		internal static void EndFixedStep() { inFixed = false; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static readonly bool[] mouseHeld = new bool[3], mouseDown = new bool[3], mouseUp = new bool[3];
		static readonly List<Touch> touchList = new List<Touch>();
		public static Vector3 mousePosition;
		public static DeviceOrientation deviceOrientation;

		public static bool GetKey(KeyCode k) { return held.Contains(k); }
		public static bool GetKeyDown(KeyCode k) { return down.Contains(k); }
		public static bool GetKey(string k) { return GetKey(Key(k)); }
		public static bool GetKeyDown(string k) { return GetKeyDown(Key(k)); }
		static KeyCode Key(string name)
		{
			if (name.Length == 1 && char.IsDigit(name[0])) return KeyCode.Alpha0 + (name[0] - '0');
			// Only KeyCode names and single digits parse, so Unity key names such as "up" or "left
			// shift" throw here.
			return (KeyCode)System.Enum.Parse(typeof(KeyCode), name, true);
		}
		public static bool GetMouseButtonDown(int b) { return mouseDown[b]; }
		public static bool GetMouseButtonUp(int b) { return mouseUp[b]; }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch GetTouch(int i) { return touchList[i]; }

		// ---- the host's side ----
		public static void SetKey(KeyCode k, bool pressed)
		{
			if (pressed && held.Add(k)) down.Add(k);
			if (!pressed && held.Remove(k)) up.Add(k);
		}
		public static void SetMouseButton(int b, bool pressed)
		{
			if (pressed && !mouseHeld[b]) mouseDown[b] = true;
			if (!pressed && mouseHeld[b]) mouseUp[b] = true;
			mouseHeld[b] = pressed;
		}
		public static void SetTouches(IEnumerable<Touch> list) { touchList.Clear(); touchList.AddRange(list); }
		internal static void EndFrame()
		{
			down.Clear(); up.Clear();
			for (int i = 0; i < 3; i++) mouseDown[i] = mouseUp[i] = false;
		}
		internal static void Reset()
		{
			held.Clear(); EndFrame(); touchList.Clear();
			for (int i = 0; i < 3; i++) mouseHeld[i] = false;
			mousePosition = Vector3.zero; deviceOrientation = DeviceOrientation.Unknown;
		}
	}

	public enum KeyCode
	{
		None, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow
	}

	public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }
}
