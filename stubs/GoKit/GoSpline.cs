// Small working replacement of the tween library's spline (the library is not served by any
// registry): a curve sampled by its length. Straight lines run through every node; a curve
// (Catmull-Rom) runs from the second node to the last but one, the first and last nodes only
// shaping its ends.
using System;
using UnityEngine;

public class GoSpline
{
	const int MuestrasPorTramo = 10;
	readonly Vector3[] nodos;
	readonly bool rectas;
	readonly int primero;
	float[] distancias;
	float[] parametros;

	public GoSpline(Vector3[] nodes, bool useStraightLines)
	{
		nodos = nodes;
		rectas = useStraightLines;
		primero = rectas ? 0 : 1;
	}

	/// <summary>Measures the curve; call it before getPointOnPath and again after the nodes change.</summary>
	public void buildPath()
	{
		int pasos = rectas ? 1 : MuestrasPorTramo;
		int muestras = Math.Max(nodos.Length - 1 - 2 * primero, 0) * pasos + 1;
		distancias = new float[muestras];
		parametros = new float[muestras];
		Vector3 anterior = nodos[primero];
		for (int i = 1; i < muestras; i++)
		{
			parametros[i] = i / (float)pasos;
			Vector3 punto = Evaluar(parametros[i]);
			distancias[i] = distancias[i - 1] + (punto - anterior).magnitude;
			anterior = punto;
		}
	}

	/// <summary>The point at fraction t (clamped to 0..1) of the curve's length from its start.</summary>
	public Vector3 getPointOnPath(float t)
	{
		float total = distancias[distancias.Length - 1];
		if (total <= 0f)
		{
			return nodos[primero];
		}
		float objetivo = Math.Max(0f, Math.Min(1f, t)) * total;
		int k = Array.BinarySearch(distancias, objetivo);
		if (k < 0)
		{
			k = ~k - 1;
		}
		if (k >= distancias.Length - 1)
		{
			return Evaluar(parametros[distancias.Length - 1]);
		}
		float tramo = distancias[k + 1] - distancias[k];
		float fraccion = tramo > 0f ? (objetivo - distancias[k]) / tramo : 0f;
		return Evaluar(parametros[k] + (parametros[k + 1] - parametros[k]) * fraccion);
	}

	/// <summary>Position at a node parameter: the whole part is the segment, the rest the way along it.</summary>
	Vector3 Evaluar(float parametro)
	{
		int tramo = Math.Min((int)parametro, nodos.Length - 2 - 2 * primero);
		float u = parametro - tramo;
		int i = tramo + primero;
		Vector3 p1 = nodos[i];
		Vector3 p2 = nodos[i + 1];
		if (rectas)
		{
			return p1 + (p2 - p1) * u;
		}
		Vector3 p0 = nodos[i - 1];
		Vector3 p3 = nodos[i + 2];
		float u2 = u * u;
		float u3 = u2 * u;
		return (p1 * 2f + (p2 - p0) * u + (p0 * 2f - p1 * 5f + p2 * 4f - p3) * u2 + (p1 * 3f - p0 - p2 * 3f + p3) * u3) * 0.5f;
	}
}
