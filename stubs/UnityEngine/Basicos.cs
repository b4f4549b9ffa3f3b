// Stand-in for the game engine's small value types and static services (the engine is not
// rebuilt here): Color, Mathf, Random, Debug, Time, Input and KeyCode.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public static float Floor(float f)
		{
			return (float)Math.Floor(f);
		}

		public static float Abs(float f)
		{
			return Math.Abs(f);
		}
	}

	/// <summary>One generator with a fixed seed, set again when the scene is cleared, so that runs repeat.</summary>
	public static class Random
	{
		const int Semilla = 12345;
		static System.Random generador = new System.Random(Semilla);

		/// <summary>A whole number from min up to max, max excluded.</summary>
		public static int Range(int min, int max)
		{
			return generador.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)generador.NextDouble() * (max - min);
		}

		internal static void Reiniciar()
		{
			generador = new System.Random(Semilla);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>Frame time, advanced by Host.Frame.</summary>
	public static class Time
	{
		public static float deltaTime;
		public static float smoothDeltaTime;
		public static float time;
		public static float timeScale = 1f;
	}

	public enum KeyCode
	{
		UpArrow,
		DownArrow,
		LeftArrow,
		RightArrow,
		Space,
		X,
		Z
	}

	/// <summary>Keys held, and the keys that went down or up on this frame (set through Host.Press and Host.Release).</summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> pulsadas = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> bajadas = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> subidas = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key)
		{
			return pulsadas.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return bajadas.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return subidas.Contains(key);
		}
	}
}
