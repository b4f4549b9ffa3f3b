/*
 * Runs the game scene set up by the Carrera base through whole features, one scenario per test.
 * Each test advances frames, holds or lets go of keys through Host, or feeds a command array to
 * escena.Aplicar. It then reads the result back from the shared fields of staticVars and from the
 * scene's components. Because that state is shared, each test sets flags such as persecucionFlag
 * itself before it acts. Hasta is handed a condition and a limit, so steps that take time are
 * checked by their outcome, not by an exact frame count.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>What the game does, one test each, through the scene that the start program builds.</summary>
public class GameTests : Carrera
{
	/// <summary>
	/// Runs once for each level from 1 to 8. Nivel switches to that level before anything is
	/// measured.
	/// </summary>
	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	[InlineData(6)]
	[InlineData(7)]
	[InlineData(8)]
	public void RaceStartsOnEachLevelOnATrackOfItsLength(int nivel)
	{
		Nivel(nivel);
		// Sums the straight segments between consecutive control points: n points give n-1
		// segments, so the loop starts at 1.
		float largo = 0f;
		for (int i = 1; i < staticVars.pista01p.Length; i++)
		{
			largo += (staticVars.pista01p[i] - staticVars.pista01p[i - 1]).magnitude;
		}
		// largoPistas is zero-based, and the polyline must match its entry within 1 percent either
		// way; for example, a length of 1000 allows 990 to 1010.
		Assert.InRange(largo, staticVars.largoPistas[nivel - 1] * 0.99f, staticVars.largoPistas[nivel - 1] * 1.01f);
		// The curve's first and last points only shape its ends.
		Assert.InRange((staticVars.path.getPointOnPath(0f) - staticVars.pista01p[1]).magnitude, 0f, 0.01f);
		Frames(1);
		// After one frame four cars exist, and idAuto has reached the same count.
		Assert.Equal(4, staticVars.totalAutos);
		Assert.Equal(staticVars.totalAutos, staticVars.idAuto);
		Assert.True(escena.policia.velActual > 0f);
	}

	[Fact]
	public void DrivingAcceleratesSteersBrakesAndDrifts()
	{
		Frames(60);
		// Sixty frames from the start bring the speed to about 3, compared to one decimal place.
		Assert.Equal(3f, escena.policia.velActual, 1);
		// Steering has no effect until persecucionFlag reaches conduccionVal, so the flag is
		// raised first.
		staticVars.persecucionFlag = 2;
		float yaw = escena.policia.transform.rotation.eulerAngles.y;
		Host.Press(KeyCode.LeftArrow);
		Frames(30);
		Host.Release(KeyCode.LeftArrow);
		Frames(1);
		// A left turn lowers the yaw, and thirty frames of it must turn the car by 20 to 40
		// degrees.
		Assert.InRange(escena.policia.transform.rotation.eulerAngles.y, yaw - 40f, yaw - 20f);

		// 45 is above the 34 mark that RuleTests shows a brake must exceed to arm a drift.
		escena.policia.velActual = 45f;
		Host.Press(KeyCode.Space);
		Frames(1);
		Assert.True(escena.policia.luzFreno.enabled);
		Host.Release(KeyCode.Space);
		Host.Press(KeyCode.RightArrow);
		Frames(1);
		// Steering right turns the brake light off and, because the brake came first, starts the
		// drift and its skid sound.
		Assert.False(escena.policia.luzFreno.enabled);
		Assert.True(staticVars.enDerrape);
		Assert.True(escena.sonidos.skidSound.isPlaying);
		// The wheel and particle effects are waited for within the limit instead of being asserted
		// in the same frame.
		Hasta(() => escena.policia.pRuedaLeft.enabled && escena.policia.pFRight.enableEmission, 1f);
		Host.Release(KeyCode.RightArrow);
		// Letting go of the turn ends the drift, and the skid sound stops with it.
		Hasta(() => !staticVars.enDerrape, 3f);
		Assert.False(escena.sonidos.skidSound.isPlaying);

		// GanaTiempo lets go of a held brake.
		Host.Press(KeyCode.Space);
		Frames(10);
		// Speed is sampled while braking; after GanaTiempo it must rise even though Space is still
		// held.
		float frenando = escena.policia.velActual;
		escena.policia.GanaTiempo();
		Frames(10);
		Assert.True(escena.policia.velActual > frenando);
	}

	[Fact]
	public void PlayerCrashPlaysSoundShakesCameraAndPushesTheCarAside()
	{
		Frames(60);
		Vector3 auto = escena.policia.transform.position;
		Vector3 camara = escena.camara.transform.position;
		// As the assertions show, these fields are crash type 2, side der, a speed set to 20 and a
		// sideways push of 3.
		escena.Aplicar(new[] { "hit", "2", "der", "20", "3", "6" });
		Frames(1);
		Assert.True(escena.sonidos.crashSound.isPlaying);
		Assert.True(escena.camara.Shaking);
		Assert.True(escena.policia.particulasChoqueR.enableEmission);
		Assert.True(staticVars.enChoque);
		// The speed becomes the 20 from the command, compared to whole units.
		Assert.Equal(20f, escena.policia.velActual, 0);
		Hasta(() => !staticVars.enChoque, 1f);
		Assert.False(escena.policia.particulasChoqueR.enableEmission);
		// The car looks along -x, so its right is +z.
		Assert.Equal(3f, escena.policia.transform.position.z - auto.z, 1);
		Hasta(() => !escena.camara.Shaking, 1f);
		// Once the shake ends, the camera is back where it started, within 0.001.
		Assert.Equal(0f, (escena.camara.transform.position - camara).magnitude, 3);
		// The side word picks the emitter: espIzq with a push of -3 lights the left particles
		// instead of the right ones.
		escena.Aplicar(new[] { "hit", "2", "espIzq", "20", "-3", "6" });
		Frames(1);
		Assert.True(escena.policia.particulasChoqueL.enableEmission);
		Hasta(() => !staticVars.enChoque, 1f);
		Assert.False(escena.policia.particulasChoqueL.enableEmission);
	}

	[Fact]
	public void LosingBrakesHardToAStopAndShowsGameOver()
	{
		Frames(300);
		escena.Aplicar(new[] { "lose" });
		// The car component turns itself off once stopped, which marks the end sequence as done.
		Hasta(() => !escena.policia.enabled, 1f);
		Assert.Equal(0f, escena.policia.velActual);
		Assert.Equal("GAME OVER", escena.TextoHud());
		Assert.Equal("lost", escena.Resultado());
	}

	[Fact]
	public void WinningStopsTheCarAndShowsBusted()
	{
		Frames(300);
		// The win is set through staticVars rather than a command, yet it must end in the same
		// stopped, disabled car as a loss, plus BUSTED! and the world map flag.
		staticVars.autoFrenoEnSeco = true;
		staticVars.winFlag = true;
		Hasta(() => !escena.policia.enabled, 1f);
		Assert.Equal(0f, escena.policia.velActual);
		Assert.Equal("BUSTED!", escena.TextoHud());
		Assert.True(staticVars.showWorldMap);
		Assert.Equal("won", escena.Resultado());
	}

	[Fact]
	public void HelicopterPanRunsInSlowMotionThenHandsOverTheChase()
	{
		Frames(120);
		Vector3 camara = escena.camara.transform.position;
		float velocidad = escena.policia.velActual;
		escena.Aplicar(new[] { "pan" });
		// The pan slows the whole game to a fifth of normal speed at once, before any frame runs.
		Assert.Equal(0.2f, Time.timeScale);
		// When persecucionFlag falls to 0 the pan is over: time runs at normal speed and the
		// camera sits at the helicopter.
		Hasta(() => staticVars.persecucionFlag == 0, 6f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0f, (escena.camara.transform.position - escena.policia.helicoptero.position).magnitude, 1);
		// By the time the flag climbs to 2, the camera is back at its earlier spot and the pan has
		// left the car's speed untouched.
		Hasta(() => staticVars.persecucionFlag == 2, 1f);
		Assert.Equal(0f, (escena.camara.transform.position - camara).magnitude, 1);
		Assert.Equal(velocidad, escena.policia.velActual);
		// The pan puts hitMC on the 2D stage; calling its fin frame script with null takes it off
		// again.
		Assert.Contains(staticVars.hitMC, staticVars.stage2D.children);
		Assert.Equal(2, staticVars.hitMC.currentFrame);
		Assert.Equal(2, staticVars.energiaMC.currentFrame);
		staticVars.hitMC.frameScripts["fin"](null);
		Assert.DoesNotContain(staticVars.hitMC, staticVars.stage2D.children);
	}

	[Fact]
	public void TrafficCarFollowsTheTrackDiesWhenHitAndComesBackAheadOfThePlayer()
	{
		Vector3 salida = escena.policia.transform.position;
		Frames(600);
		siguePath auto = escena.autos[1];
		// After 600 frames, traffic car 1 must be more than 0.008/FactorPista along the track.
		Assert.True(staticVars.porcentajeAutos[1] > 0.008f / FactorPista);
		// The car's transform stands at its progress fraction on the path, within 0.01.
		Assert.Equal(0f, (auto.transform.position - staticVars.path.getPointOnPath(staticVars.porcentajeAutos[1])).magnitude, 2);
		// crash takes a car index, then a crash type.
		escena.Aplicar(new[] { "crash", "1", "1" });
		Assert.True(auto.getMuerte());
		Frames(30);
		// While dead, the body shows materialT with alpha below 1.
		Assert.Same(auto.materialT, auto.carroseria.renderer.material);
		Assert.True(auto.materialT.color.a < 1f);
		// muerteAutos[1] clearing is the respawn.
		Hasta(() => !staticVars.muerteAutos[1], 3f);
		// The car only yaws, so the ground distance is what it drove.
		Vector3 recorrido = escena.policia.transform.position - salida;
		recorrido.y = 0f;
		// porcentajeActual is the ground distance divided by the level 1 length, largoPistas[0];
		// for example, 50 on a track of 1000 gives 0.05.
		Assert.Equal(recorrido.magnitude / staticVars.largoPistas[0], staticVars.porcentajeActual, 5);
		// The respawn puts the car 0.008/FactorPista ahead of the player; with a factor of 1 and
		// the player at 0.05, it comes back at 0.058.
		Assert.Equal(staticVars.porcentajeActual + 0.008f / FactorPista, staticVars.porcentajeAutos[1], 4);
		// The respawn restores materialN at full alpha and shows the body again.
		Assert.Same(auto.materialN, auto.carroseria.renderer.material);
		Assert.Equal(1f, auto.materialT.color.a);
		Assert.True(auto.carroseria.renderer.enabled);
	}

	[Fact]
	public void RammingTheRivalUntilItsEnergyIsGoneWinsTheRace()
	{
		Frames(60);
		staticVars.persecucionFlag = 2;
		escena.Aplicar(new[] { "chase" });
		// Losses follow the single-crash table in RuleTests: types 1 and 5 take 0.2, types 3 and 4
		// take 0.25, so the bar goes 1 → 0.8 → 0.55 → 0.3 → 0.1.
		float[] barra = { 0.8f, 0.55f, 0.3f, 0.1f };
		int[] tipos = { 1, 3, 4, 5 };
		for (int i = 0; i < tipos.Length; i++)
		{
			escena.Aplicar(new[] { "crash", "0", tipos[i].ToString() });
			Assert.Equal(barra[i], staticVars.barraEnergiaMC.scaleY, 3);
			// The crash slide starts where the rival is and ends where its progress puts it.
			Vector3 antes = escena.autos[0].transform.position;
			// For 240 frames after each crash, the rival may move at most 3 per frame, so its
			// slide never jumps.
			for (int frame = 0; frame < 240; frame++)
			{
				Frames(1);
				Assert.InRange((escena.autos[0].transform.position - antes).magnitude, 0f, 3f);
				antes = escena.autos[0].transform.position;
			}
		}
		// Type 6 empties the rest of the bar, slows time to 0.05 and sets persecucionFlag to -2.
		escena.Aplicar(new[] { "crash", "0", "6" });
		Assert.Equal(0f, staticVars.barraEnergiaMC.scaleY);
		Assert.Equal(0.05f, Time.timeScale);
		Assert.Equal(-2, staticVars.persecucionFlag);
		// The win then follows by itself, with energiaMC on startEnd and the same BUSTED! ending
		// as a direct win.
		Hasta(() => staticVars.winFlag, 6f);
		Assert.Equal("startEnd", staticVars.energiaMC.currentLabel);
		Hasta(() => !escena.policia.enabled, 1f);
		Assert.Equal("BUSTED!", escena.TextoHud());
	}

	[Fact]
	public void RosterHoldsSixCarsPricedAlongIt()
	{
		// Entry i gets preferencia 10 + i, so the last car expects 15 alongside its fixed stats.
		staticVars.autosPrefsParams = new int[6, 2];
		for (int i = 0; i < 6; i++)
		{
			staticVars.autosPrefsParams[i, 0] = 10 + i;
		}
		staticVars.inicializaAutos();
		Assert.Equal(6, staticVars.autos.Length);
		Assert.Equal("ENFORCER", staticVars.autos[0].nombre);
		Assert.Equal(0, staticVars.autos[0].precio);
		parametrosAutos ultimo = staticVars.autos[5];
		Assert.Equal(new object[] { "LAWSEEKER  TURBO", 7, 8, 10, 9, 15, 120 },
			new object[] { ultimo.nombre, ultimo.parametro1, ultimo.parametro2, ultimo.parametro3, ultimo.parametro4, ultimo.preferencia, ultimo.precio });
	}

	[Fact]
	public void ScoreAndStarsArePaddedWithZeros()
	{
		// Scores are padded to 8 digits and stars to 3.
		Assert.Equal("00001234", staticVars.configScore("1234"));
		Assert.Equal("007", staticVars.configStars("7"));
	}

	[Fact]
	public void SubArrayCopiesAPiece()
	{
		// SubArray takes a start and a length: from index 1, three items.
		Assert.Equal(new[] { 2, 3, 4 }, new[] { 1, 2, 3, 4, 5 }.SubArray(1, 3));
	}

	[Fact]
	public void AdsStartWithBothAdUnitIds()
	{
		// The console output of iniAds is captured, and the finally block always restores
		// Console.Out, even if the call throws.
		TextWriter consola = Console.Out;
		StringWriter salida = new StringWriter();
		Console.SetOut(salida);
		try
		{
			staticVars.iniAds();
		}
		finally
		{
			Console.SetOut(consola);
		}
		// Both ad unit ids are written on one line, separated by a comma and a space.
		Assert.Contains("YOUR_ADMOB_AD_UNIT_ID, YOUR_ADMOB_AD_UNIT_ID", salida.ToString());
	}
}
