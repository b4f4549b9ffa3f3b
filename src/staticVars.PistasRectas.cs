using UnityEngine;

// Placeholder tracks: the recorded points of tracks 01, 03, 04, 05 and 06 are missing from the
// sources. Each is a straight run along -x from the origin, 20 units between points as on the
// recorded tracks, as long as its level's entry in largoPistas.
public static partial class staticVars
{
	private static void iniciaPista01()
	{
		iniciaPistaRecta(428);
	}

	private static void iniciaPista03()
	{
		iniciaPistaRecta(458);
	}

	private static void iniciaPista04()
	{
		iniciaPistaRecta(458);
	}

	private static void iniciaPista05()
	{
		iniciaPistaRecta(439);
	}

	private static void iniciaPista06()
	{
		iniciaPistaRecta(439);
	}

	private static void iniciaPistaRecta(int puntos)
	{
		pista01p = new Vector3[puntos];
		for (int i = 0; i < puntos; i++)
		{
			pista01p[i] = new Vector3(-(3.744141f + 20f * i), 0f, 0f);
		}
		path = new GoSpline(pista01p, false);
		path.buildPath();
	}
}
