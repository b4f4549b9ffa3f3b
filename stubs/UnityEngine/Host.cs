// Stand-in for the game engine's host loop (the engine is not rebuilt here): the part that the
// start program and the tests drive. It runs frames, feeds keys and clears the scene.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<MonoBehaviour> comportamientos = new List<MonoBehaviour>();
		static readonly string[] fases = { "Start", "Update", "LateUpdate" };
		static readonly Dictionary<Type, MethodInfo[]> metodos = new Dictionary<Type, MethodInfo[]>();

		/// <summary>
		/// Runs one frame of that many real seconds: time advances by it times Time.timeScale, then
		/// Start runs once on each enabled script that has not started, then Update on each enabled
		/// one, then LateUpdate.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.smoothDeltaTime = Time.deltaTime;
			Time.time += Time.deltaTime;
			MonoBehaviour[] lista = comportamientos.ToArray();
			foreach (MonoBehaviour m in lista)
			{
				if (m.enabled && !m.iniciado)
				{
					m.iniciado = true;
					Llamar(m, 0);
				}
			}
			for (int fase = 1; fase < fases.Length; fase++)
			{
				foreach (MonoBehaviour m in lista)
				{
					if (m.enabled && m.iniciado)
					{
						Llamar(m, fase);
					}
				}
			}
			Input.bajadas.Clear();
			Input.subidas.Clear();
		}

		static void Llamar(MonoBehaviour m, int fase)
		{
			MethodInfo[] encontrados;
			if (!metodos.TryGetValue(m.GetType(), out encontrados))
			{
				encontrados = Array.ConvertAll(fases, nombre => m.GetType().GetMethod(nombre,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null));
				metodos[m.GetType()] = encontrados;
			}
			if (encontrados[fase] != null)
			{
				encontrados[fase].Invoke(m, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}

		/// <summary>Holds a key down from the next frame on; GetKeyDown is true on that frame only.</summary>
		public static void Press(KeyCode key)
		{
			if (Input.pulsadas.Add(key))
			{
				Input.bajadas.Add(key);
			}
		}

		/// <summary>Lets a key go; GetKeyUp is true on the next frame only.</summary>
		public static void Release(KeyCode key)
		{
			if (Input.pulsadas.Remove(key))
			{
				Input.subidas.Add(key);
			}
		}

		/// <summary>Empties the scene, the keys and the clock, and sets the random seed again.</summary>
		public static void Clear()
		{
			GameObject.escena.Clear();
			comportamientos.Clear();
			Input.pulsadas.Clear();
			Input.bajadas.Clear();
			Input.subidas.Clear();
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.smoothDeltaTime = 0f;
			Time.timeScale = 1f;
			Random.Reiniciar();
		}
	}
}
