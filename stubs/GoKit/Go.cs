// Small working replacement of the tween library (the library is not served by any registry):
// Go.to starts a tween that the engine's frame loop advances by the scaled Time.deltaTime.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum GoEaseType
{
	Linear,
	SineIn,
	SineOut,
	BounceInOut
}

public enum GoLoopType
{
	PingPong
}

public enum GoLookAtType
{
	None
}

public static class Go
{
	const string NombreMotor = "GoKit";
	static GoMotor motor;

	/// <summary>Starts a tween of the config's properties on target; it ends with the scene.</summary>
	public static AbstractGoTween to(object target, float duration, GoTweenConfig config)
	{
		if (motor == null || GameObject.Find(NombreMotor) != motor.gameObject)
		{
			motor = new GameObject(NombreMotor).AddComponent<GoMotor>();
		}
		GoTween tween = new GoTween(target, duration, config);
		motor.tweens.Add(tween);
		return tween;
	}
}

class GoMotor : MonoBehaviour
{
	internal readonly List<GoTween> tweens = new List<GoTween>();

	void Update()
	{
		foreach (GoTween tween in tweens.ToArray())
		{
			if (!tween.Avanzar(Time.deltaTime))
			{
				tweens.Remove(tween);
			}
		}
	}
}

/// <summary>
/// What a tween changes. Each property reads its start value when the tween starts moving and
/// gives back the setter for an eased fraction from 0 (start) to 1 (end).
/// </summary>
public class GoTweenConfig
{
	internal readonly List<Func<object, Action<float>>> propiedades = new List<Func<object, Action<float>>>();
	internal GoEaseType easeType = GoEaseType.Linear;
	internal int iteraciones = 1;
	internal bool pingPong;
	internal float delay;

	public GoTweenConfig position(Vector3 endValue, bool isRelative)
	{
		return Vector(t => t.position, (t, v) => t.position = v, endValue, isRelative);
	}

	public GoTweenConfig localPosition(Vector3 endValue, bool isRelative)
	{
		return Vector(t => t.localPosition, (t, v) => t.localPosition = v, endValue, isRelative);
	}

	/// <summary>Euler angles in degrees, interpolated one by one.</summary>
	public GoTweenConfig localRotation(Vector3 endValue, bool isRelative)
	{
		return Vector(t => t.localEulerAngles, (t, v) => t.localEulerAngles = v, endValue, isRelative);
	}

	GoTweenConfig Vector(Func<Transform, Vector3> leer, Action<Transform, Vector3> escribir, Vector3 endValue, bool isRelative)
	{
		propiedades.Add(target =>
		{
			Transform transform = (Transform)target;
			Vector3 inicio = leer(transform);
			Vector3 fin = isRelative ? inicio + endValue : endValue;
			return t => escribir(transform, inicio + (fin - inicio) * t);
		});
		return this;
	}

	/// <summary>The target's position runs along the spline from its start (0) to its end (1).</summary>
	public GoTweenConfig positionPath(GoSpline path, bool isRelative, GoLookAtType lookAtType, Transform lookTarget)
	{
		propiedades.Add(target =>
		{
			Transform transform = (Transform)target;
			Vector3 inicio = isRelative ? transform.position : new Vector3();
			path.buildPath();
			return t => transform.position = inicio + path.getPointOnPath(t);
		});
		return this;
	}

	public GoTweenConfig materialColor(Color endValue, string colorName, bool isRelative)
	{
		propiedades.Add(target =>
		{
			Material material = (Material)target;
			Color inicio = material.color;
			Color fin = isRelative ? new Color(inicio.r + endValue.r, inicio.g + endValue.g, inicio.b + endValue.b, inicio.a + endValue.a) : endValue;
			return t => material.color = new Color(inicio.r + (fin.r - inicio.r) * t, inicio.g + (fin.g - inicio.g) * t,
				inicio.b + (fin.b - inicio.b) * t, inicio.a + (fin.a - inicio.a) * t);
		});
		return this;
	}

	public GoTweenConfig setEaseType(GoEaseType easeType)
	{
		this.easeType = easeType;
		return this;
	}

	/// <summary>Runs the tween that many times; with PingPong every second run goes back to the start.</summary>
	public GoTweenConfig setIterations(int iterations, GoLoopType loopType)
	{
		iteraciones = iterations;
		pingPong = loopType == GoLoopType.PingPong;
		return this;
	}

	public GoTweenConfig setDelay(float seconds)
	{
		delay = seconds;
		return this;
	}
}

public abstract class AbstractGoTween
{
	protected Action<AbstractGoTween> alTerminar;
	protected bool destruido;

	/// <summary>The handler runs once, when the last iteration ends.</summary>
	public void setOnCompleteHandler(Action<AbstractGoTween> onComplete)
	{
		alTerminar = onComplete;
	}

	/// <summary>Stops the tween where it is; its handler never runs.</summary>
	public void destroy()
	{
		destruido = true;
	}
}

sealed class GoTween : AbstractGoTween
{
	readonly object target;
	readonly float duracion;
	readonly GoTweenConfig config;
	List<Action<float>> setters;
	float transcurrido;

	internal GoTween(object target, float duration, GoTweenConfig config)
	{
		this.target = target;
		duracion = duration;
		this.config = config;
	}

	/// <summary>Moves the tween on by dt seconds; false once it is over or destroyed.</summary>
	internal bool Avanzar(float dt)
	{
		if (destruido)
		{
			return false;
		}
		transcurrido += dt;
		float tiempo = transcurrido - config.delay;
		if (tiempo < 0f)
		{
			return true;
		}
		if (setters == null)
		{
			setters = config.propiedades.ConvertAll(p => p(target));
		}
		float total = duracion * config.iteraciones;
		bool fin = tiempo >= total;
		int iteracion = config.iteraciones - 1;
		float fraccion = 1f;
		if (!fin)
		{
			iteracion = (int)(tiempo / duracion);
			fraccion = (tiempo - iteracion * duracion) / duracion;
		}
		if (config.pingPong && iteracion % 2 == 1)
		{
			fraccion = 1f - fraccion;
		}
		float valor = Suavizar(config.easeType, fraccion);
		foreach (Action<float> setter in setters)
		{
			setter(valor);
		}
		if (fin)
		{
			destruido = true;
			if (alTerminar != null)
			{
				alTerminar(this);
			}
		}
		return !fin;
	}

	static float Suavizar(GoEaseType tipo, float t)
	{
		switch (tipo)
		{
			case GoEaseType.SineIn:
				return 1f - (float)Math.Cos(t * Math.PI / 2.0);
			case GoEaseType.SineOut:
				return (float)Math.Sin(t * Math.PI / 2.0);
			case GoEaseType.BounceInOut:
				return t < 0.5f ? (1f - Rebote(1f - 2f * t)) / 2f : (1f + Rebote(2f * t - 1f)) / 2f;
			default:
				return t;
		}
	}

	static float Rebote(float t)
	{
		if (t < 1f / 2.75f)
		{
			return 7.5625f * t * t;
		}
		if (t < 2f / 2.75f)
		{
			t -= 1.5f / 2.75f;
			return 7.5625f * t * t + 0.75f;
		}
		if (t < 2.5f / 2.75f)
		{
			t -= 2.25f / 2.75f;
			return 7.5625f * t * t + 0.9375f;
		}
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}
