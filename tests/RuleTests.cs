/*
 * Pins down the numbers and branches the game relies on: speed bands, the steering lock, drift
 * toggling, crash types, camera modes, rival energy and chase speeds, traffic lane choice, spawn
 * limits and the string and array helpers. Small helpers each set up one situation and measure
 * over a frame or two, and the tests pair them with fields written straight into staticVars. Each
 * scenario that needs a fresh start calls Nivel again, so values set earlier do not carry into the
 * next case.
 */
using System;
using pumpkin.display;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the game rests on.</summary>
public class RuleTests : Carrera
{
	/// <summary>
	/// Only the second frame's gain is returned; the first frame just starts from the chosen speed.
	/// </summary>
	float Acelera(float desde)
	{
		escena.policia.velActual = desde;
		Frames(1);
		float antes = escena.policia.velActual;
		Frames(1);
		return escena.policia.velActual - antes;
	}

	[Fact]
	public void SpeedBandsByThirdsOfMaxVelAndTheTopSpeed()
	{
		Frames(1);
		// The bands are thirds of a top speed of 90, split at 30 and 60: from 20 the gain is 0.05
		// a frame, from 40 it is 0.007, and from 70 it is 0.1.
		Assert.Equal(0.05f, Acelera(20f), 4);
		Assert.Equal(0.007f, Acelera(40f), 4);
		Assert.Equal(0.1f, Acelera(70f), 4);
		// 89.99 plus a gain of 0.1 would pass 90, so the speed is held at exactly 90.
		escena.policia.velActual = 89.99f;
		Frames(2);
		Assert.Equal(90f, escena.policia.velActual);
	}

	[Fact]
	public void NoSteeringBeforePersecucionFlagReachesConduccionVal()
	{
		Frames(60);
		Host.Press(KeyCode.LeftArrow);
		Frames(30);
		// With the scene's conduccionVal, thirty frames of left input leave the heading at 270.
		Assert.Equal(270f, escena.policia.transform.rotation.eulerAngles.y, 0);
		// Lowering conduccionVal to -1 lets the current persecucionFlag reach it, so the same
		// input now turns the car below 260.
		staticVars.conduccionVal = -1;
		Host.Release(KeyCode.LeftArrow);
		Frames(1);
		Host.Press(KeyCode.LeftArrow);
		Frames(30);
		Assert.True(escena.policia.transform.rotation.eulerAngles.y < 260f);
	}

	/// <summary>
	/// Gives one braked frame, then one frame with the key up.
	/// </summary>
	void Frena()
	{
		Host.Press(KeyCode.Space);
		Frames(1);
		Host.Release(KeyCode.Space);
		Frames(1);
	}

	[Fact]
	public void BrakeAbove34TogglesTheDriftAndBelowDoesNot()
	{
		Frames(1);
		staticVars.persecucionFlag = 2;
		// At 30, below 34, a brake followed by right steering starts no drift.
		escena.policia.velActual = 30f;
		Frena();
		Host.Press(KeyCode.RightArrow);
		Frames(1);
		Assert.False(staticVars.enDerrape);
		Host.Release(KeyCode.RightArrow);
		Frames(60);

		escena.policia.velActual = 45f;
		Frena();
		Host.Press(KeyCode.RightArrow);
		Frames(1);
		Assert.True(staticVars.enDerrape);
		// A second brake during a drift turns the drift off and silences the skid.
		Frena();
		Assert.False(staticVars.enDerrape);
		Assert.False(escena.sonidos.skidSound.isPlaying);
	}

	[Fact]
	public void CrashType6BecomesType7AndHoldsTheSpeedWithNoPush()
	{
		Frames(60);
		float z = escena.policia.transform.position.z;
		// A type 6 hit is stored as type 7 and registers the player's controller as
		// carControlClase; the camera shakes, but enChoque stays false.
		escena.Aplicar(new[] { "hit", "6", "izq", "25", "2", "6" });
		Frames(1);
		Assert.Equal(7, staticVars.tipoChoque);
		Assert.Same(escena.policia, staticVars.carControlClase);
		Assert.True(escena.camara.Shaking);
		Assert.False(staticVars.enChoque);
		// After sixty frames the speed is exactly 25 and z has not moved, so the push of 2 is not
		// applied.
		Frames(60);
		Assert.Equal(25f, escena.policia.velActual);
		Assert.Equal(z, escena.policia.transform.position.z, 3);

		// A type 6 crash while an earlier crash still shakes the camera.
		Nivel(1);
		Frames(60);
		escena.Aplicar(new[] { "hit", "1", "der", "25", "1", "6" });
		Frames(1);
		// The result is the same while the type 1 shake is still running.
		escena.Aplicar(new[] { "hit", "6", "izq", "25", "2", "6" });
		Frames(1);
		Assert.Equal(7, staticVars.tipoChoque);
	}

	[Fact]
	public void CameraFollowsPersecucionFlag()
	{
		Frames(60);
		AudioSource pass = GameObject.Find("pass1").GetComponent<AudioSource>();
		staticVars.persecucionFlag = 1;
		// pass1 is silent after a call at flag 1 alone, but plays after a call at 0 followed by
		// one at 1.
		escena.policia.inicializaCamara();
		Assert.False(pass.isPlaying);
		staticVars.persecucionFlag = 0;
		escena.policia.inicializaCamara();
		staticVars.persecucionFlag = 1;
		escena.policia.inicializaCamara();
		Assert.True(pass.isPlaying);

		Transform camara = escena.camara.transform;
		camara.rotation = Quaternion.Euler(0f, 0f, 0f);
		for (int i = 0; i < 60; i++)
		{
			// Mode 1 turns the camera toward the car's yaw one step per call; from yaw 0, sixty
			// calls line it up to the nearest degree.
			escena.policia.controlaCamara(1);
			Frames(1);
		}
		Assert.Equal(escena.policia.transform.rotation.eulerAngles.y, camara.rotation.eulerAngles.y, 0);

		Vector3 punto = new Vector3(-50f, 10f, 20f);
		// Mode 2 sets persecucionFlag to -2 at once and brings the camera onto the point within 61
		// frames.
		escena.policia.controlaCamara(2, punto);
		Assert.Equal(-2, staticVars.persecucionFlag);
		Frames(61);
		Assert.Equal(0f, (camara.position - punto).magnitude, 2);
	}

	[Fact]
	public void RivalEnergyByCrashTypeAndNoLossWhileBoosting()
	{
		// Energy left after one crash from a full bar, indexed by tipo - 1; for example, type 2
		// costs only 0.01.
		float[] barra = { 0.8f, 0.99f, 0.75f, 0.75f, 0.8f, 0.9f, 0.95f };
		for (int tipo = 1; tipo <= 7; tipo++)
		{
			// Each type starts on a reloaded level 1, so losses do not add up.
			Nivel(1);
			Frames(1);
			escena.Aplicar(new[] { "chase" });
			escena.autos[0].autoChocado(tipo);
			Assert.Equal(barra[tipo - 1], staticVars.barraEnergiaMC.scaleY, 3);
		}
		// The loop ends at 0.95 after type 7; sixty frames later a type 1 hit leaves it at 0.95
		// with nitro playing, so a boosting rival loses nothing.
		Frames(60);
		escena.autos[0].autoChocado(1);
		Assert.Equal(0.95f, staticVars.barraEnergiaMC.scaleY, 3);
		Assert.True(escena.autos[0].nitroSound.isPlaying);
	}

	[Fact]
	public void RivalReportsItselfDeadBeforeTheChase()
	{
		Frames(1);
		staticVars.persecucionFlag = 1;
		// At flag 1 only the rival, car 0, reports itself dead; at flag 2 it is alive.
		Assert.True(escena.autos[0].getMuerte());
		Assert.False(escena.autos[1].getMuerte());
		staticVars.persecucionFlag = 2;
		Assert.False(escena.autos[0].getMuerte());
	}

	[Fact]
	public void RivalChaseSpeedsFollowPersecucionFlagAndTheEndOfTraffic()
	{
		siguePath rival = escena.autos[0];
		Frames(1);
		// Before the chase the rival runs at 660/FactorPista, and at flag 1 at 750/FactorPista.
		Assert.Equal(660f / FactorPista, rival.velocidad, 2);
		staticVars.persecucionFlag = 1;
		Frames(1);
		Assert.Equal(750f / FactorPista, rival.velocidad, 2);

		// With the player at 0.75, chase stops the rival and marks it dead.
		staticVars.porcentajeActual = 0.75f;
		escena.Aplicar(new[] { "chase" });
		Frames(1);
		Assert.Equal(0f, rival.velocidad);
		Assert.True(rival.getMuerte());
		staticVars.persecucionFlag = 2;
		// The first frame at flag 2 drops the flag back to 1 and places the rival
		// 0.022/FactorPista ahead; with a factor of 1 that is 0.772.
		Frames(1);
		Assert.Equal(1, staticVars.persecucionFlag);
		Assert.Equal(0.75f + 0.022f / FactorPista, staticVars.porcentajeAutos[0], 4);

		staticVars.persecucionFlag = 2;
		// The next frame at flag 2 starts the escape: speed becomes 550/FactorPista and autoMaloMC
		// moves to 280 times the rival's progress, so x is 216.16 at 0.772.
		Frames(1);
		Assert.Contains(staticVars.escapeMC, staticVars.stage2D.children);
		Assert.Equal(550f / FactorPista, rival.velocidad, 2);
		Assert.True(staticVars.autoMaloMC.visible);
		Assert.Equal(280f * staticVars.porcentajeAutos[0], staticVars.autoMaloMC.x, 2);
	}

	[Fact]
	public void RivalBoostsWhenBehindThePlayerForThreeSeconds()
	{
		siguePath rival = escena.autos[0];
		Frames(1);
		staticVars.persecucionFlag = 2;
		escena.Aplicar(new[] { "chase" });
		float velocidad = rival.velocidad;
		staticVars.porcentajeActual = staticVars.porcentajeAutos[0] + 0.01f;
		Frames(1);
		// With the player 0.01 ahead, the rival runs at 2.1 times its chase speed; 180 frames
		// after the player falls behind, it is back at base speed.
		Assert.Equal(velocidad * 2.1f, rival.velocidad, 2);
		Assert.True(rival.nitroSound.isPlaying);
		staticVars.porcentajeActual = 0f;
		Frames(180);
		Assert.Equal(velocidad, rival.velocidad, 2);
	}

	/// <summary>
	/// Car 1 in lane 1; cars 2, 3 and 0, stopped, stand just ahead of it in the given lanes, slower
	/// than it.
	/// </summary>
	void Encierra(params int[] carriles)
	{
		Frames(1);
		escena.autos[1].carril = 1;
		staticVars.carrilAutos[1] = 1;
		int[] otros = { 2, 3, 0 };
		for (int i = 0; i < carriles.Length; i++)
		{
			// Disabled blockers stop updating, so the progress, lane, speed and alive flag written
			// below stay put.
			escena.autos[otros[i]].enabled = false;
			staticVars.porcentajeAutos[otros[i]] = staticVars.porcentajeAutos[1] + 0.001f / FactorPista;
			staticVars.carrilAutos[otros[i]] = carriles[i];
			staticVars.speedAutos[otros[i]] = 0f;
			staticVars.muerteAutos[otros[i]] = false;
		}
	}

	/// <summary>
	/// Returns car 1's progress over a single frame.
	/// </summary>
	float Avance()
	{
		float antes = staticVars.porcentajeAutos[1];
		Frames(1);
		return staticVars.porcentajeAutos[1] - antes;
	}

	[Fact]
	public void TrafficCarTakesTheFreeLaneAroundASlowerCar()
	{
		// Car 2 blocks lane 1 and car 3 blocks lane 0, so car 1 moves to the free lane 2; its body
		// pivot settles at x 2.57067.
		Encierra(1, 0);
		Frames(1);
		Assert.Equal(2, escena.autos[1].carril);
		Frames(60);
		Assert.Equal(2.57067f, escena.autos[1].carroseriaPivote.localPosition.x, 3);
	}

	[Fact]
	public void TrafficCarBoxedInHalvesItsSpeedUntilTheWayClears()
	{
		Frames(1);
		float libre = Avance();
		// With lanes 1, 0 and 2 all taken, car 1 stays in lane 1 at half its free step per frame;
		// killing car 2, the one ahead in its lane, restores the full step.
		Encierra(1, 0, 2);
		Frames(1);
		Assert.Equal(libre / 2f, Avance(), 6);
		Assert.Equal(1, escena.autos[1].carril);
		staticVars.muerteAutos[2] = true;
		Frames(1);
		Assert.Equal(libre, Avance(), 6);
	}

	[Fact]
	public void CarThatWouldSpawnAt98PercentOrMoreNeverShows()
	{
		// A spawn point of 0.99 is at or past 0.98, so car 1 stays dead and never leaves the
		// origin.
		escena.autos[1].aparicion = 0.99f;
		Frames(60);
		Assert.True(staticVars.muerteAutos[1]);
		Assert.Equal(0f, escena.autos[1].transform.position.magnitude);
	}

	[Fact]
	public void LevelOutside1To8SetsUpNoTrack()
	{
		// Clearing path first shows that level 9 builds nothing, rather than leaving an earlier
		// path behind.
		staticVars.path = null;
		staticVars.currentLevel = 9;
		staticVars.inicializaPista();
		Assert.Null(staticVars.path);
	}

	[Fact]
	public void ScoreAndStarsPadShortStringsAndLeaveTheRestAsTheyAre()
	{
		// Strings of one to nine nines: those shorter than the width are padded with zeros, and
		// longer ones come back unchanged.
		for (int n = 1; n <= 9; n++)
		{
			string cifras = new string('9', n);
			Assert.Equal(cifras.PadLeft(8, '0'), staticVars.configScore(cifras));
			Assert.Equal(cifras.PadLeft(3, '0'), staticVars.configStars(cifras));
		}
		// An empty string stays empty rather than being padded.
		Assert.Equal("", staticVars.configScore(""));
		Assert.Equal("", staticVars.configStars(""));
	}

	[Fact]
	public void SubArrayPastTheEndThrows()
	{
		// Start 2 with length 2 runs one item past the end of a three-item array, which throws
		// ArgumentException.
		Assert.Throws<ArgumentException>(() => new[] { 1, 2, 3 }.SubArray(2, 2));
	}
}
