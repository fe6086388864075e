// Stand-in for Unity's Input, Time, Application, Debug and GUIStyle. Input is state that the host
// sets for one frame; LoadLevel and Quit are requests that it carries out after the frame.
using System;

namespace UnityEngine
{
	public static class Input
	{
		public static bool mouseButtonDown;
		public static Touch[] touches=new Touch[0];
		public static KeyCode keyDown;

		public static int touchCount { get { return touches.Length; } }

		public static bool GetMouseButtonDown(int button)
		{
			return button==0 && mouseButtonDown;
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keyDown==key;
		}
	}

	public struct Touch
	{
		public TouchPhase phase;
	}

	public enum TouchPhase
	{
		Began,
		Moved,
	}

	public enum KeyCode
	{
		None=0,
		Escape=27,
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Application
	{
		// The level asked for, or -1.
		public static int levelToLoad=-1;
		public static bool quitRequested;

		public static void LoadLevel(int index)
		{
			levelToLoad=index;
		}

		public static void Quit()
		{
			quitRequested=true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class GUIStyle
	{
	}
}
