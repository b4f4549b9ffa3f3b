using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test on a fresh race of the example's scene; the race state is static.</summary>
public abstract class Carrera
{
	protected Escena escena = Escena.Iniciar(1);

	protected void Nivel(int nivel)
	{
		escena = Escena.Iniciar(nivel);
	}

	protected static void Frames(int cuantos)
	{
		for (int i = 0; i < cuantos; i++)
		{
			Host.Frame(1f / 60f);
		}
	}

	/// <summary>Runs frames until the condition holds, at most the given seconds of frames.</summary>
	protected static void Hasta(Func<bool> condicion, float segundos)
	{
		for (int i = 0; i < segundos * 60f && !condicion(); i++)
		{
			Host.Frame(1f / 60f);
		}
		Assert.True(condicion());
	}

	protected static float FactorPista
	{
		get { return staticVars.largoPistas[staticVars.currentLevel - 1] / staticVars.largoPistas[7]; }
	}
}
