// Stand-in for the game engine's scene objects (the engine is not rebuilt here): GameObject, the
// Component types the scripts use, and Transform with its parent and children.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		internal static readonly List<GameObject> escena = new List<GameObject>();

		public string name;
		public readonly Transform transform;
		readonly List<Component> componentes = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			escena.Add(this);
		}

		/// <summary>The first object in the scene with that name, or null.</summary>
		public static GameObject Find(string name)
		{
			return escena.Find(o => o.name == name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T componente = new T();
			componente.gameObject = this;
			componentes.Add(componente);
			if (componente is MonoBehaviour comportamiento)
			{
				Host.comportamientos.Add(comportamiento);
			}
			return componente;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component componente in componentes)
			{
				if (componente is T buscado)
				{
					return buscado;
				}
			}
			return null;
		}

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>A script: Host.Frame calls its Start, Update and LateUpdate.</summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool iniciado;
	}

	public class Transform : Component
	{
		Transform padre;
		readonly List<Transform> hijos = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		/// <summary>Setting it keeps the world position and rotation, as the engine does.</summary>
		public Transform parent
		{
			get { return padre; }
			set
			{
				Vector3 pos = position;
				Quaternion rot = rotation;
				if (padre != null)
				{
					padre.hijos.Remove(this);
				}
				padre = value;
				if (padre != null)
				{
					padre.hijos.Add(this);
				}
				position = pos;
				rotation = rot;
			}
		}

		public Vector3 position
		{
			get { return padre == null ? localPosition : padre.position + padre.rotation * localPosition; }
			set { localPosition = padre == null ? value : Inversa(padre.rotation) * (value - padre.position); }
		}

		public Quaternion rotation
		{
			get { return padre == null ? localRotation : padre.rotation * localRotation; }
			set { localRotation = padre == null ? value : Inversa(padre.rotation) * value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		static Quaternion Inversa(Quaternion q)
		{
			return new Quaternion(-q.x, -q.y, -q.z, q.w);
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z)
		{
			position = position + rotation * new Vector3(x, y, z);
		}

		/// <summary>Turns by Euler angles about the object's own axes.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void LookAt(Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position);
		}

		/// <summary>The direct child with that name, or null.</summary>
		public Transform FindChild(string name)
		{
			return hijos.Find(h => h.gameObject.name == name);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class TrailRenderer : Renderer
	{
	}

	public class Material
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class AudioListener : Behaviour
	{
	}

	/// <summary>Plays no clip: the scripts only start and queue them by name.</summary>
	public class Animation : Behaviour
	{
		public void Play(string animation)
		{
		}

		public void PlayQueued(string animation)
		{
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
	}
}
