// The host's part of a race, which the engine would do from its scene file: it builds the scene in
// code with blank objects (no art), wires the scripts' inspector fields, starts the race on a level
// and applies the events that come from parts of the game that are not in the sources.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using pumpkin.display;
using pumpkin.text;

/// <summary>
/// Holds the handles that events and the status line need: the player's car, its sounds, the camera
/// shake, the HUD, and the cars that follow the path.
/// </summary>
public class Escena
{
	public CarControl policia;
	public CarSoundManager sonidos;
	public ShakeCamera camara;
	public UniSwfControl hud;
	/// <summary>The rival first, then the traffic cars: index N is the N of a crash event.</summary>
	public readonly List<siguePath> autos = new List<siguePath>();

	/// <summary>Clears the scene, resets the race as the menu does, sets up the level's track and builds the scene on it.</summary>
	public static Escena Iniciar(int nivel)
	{
		// Host.Clear empties the scene and the script list, zeroes the clock and reseeds Random,
		// so every Iniciar starts from an empty scene with the same seed.
		Host.Clear();
		// The level must be set before iniciaVars and inicializaPista run, and the track must
		// exist before Construir, because Construir reads staticVars.path for every start
		// position.
		staticVars.currentLevel = nivel;
		staticVars.iniciaVars();
		staticVars.inicializaPista();
		Escena escena = new Escena();
		escena.Construir();
		// With the Construir shown here this is 4: the rival plus auto1, auto2 and auto3.
		staticVars.totalAutos = escena.autos.Count;
		return escena;
	}

	void Construir()
	{
		// The stage and its clips are made again on each build; only energiaMC, barraEnergiaMC and
		// autoMaloMC go on the stage, while hitMC and escapeMC stay off it.
		staticVars.stage2D = new Stage();
		staticVars.hitMC = new MovieClip();
		staticVars.escapeMC = new MovieClip();
		staticVars.energiaMC = new MovieClip();
		staticVars.barraEnergiaMC = new MovieClip();
		staticVars.autoMaloMC = new MovieClip();
		staticVars.autoMaloMC.visible = false;
		foreach (MovieClip clip in new[] { staticVars.energiaMC, staticVars.barraEnergiaMC, staticVars.autoMaloMC })
		{
			staticVars.stage2D.addChild(clip);
		}
		// This one UniSwfControl is the car's perdiste and is also what the lose event and
		// Resultado use, so all three share one win flag and one lose flag.
		hud = new GameObject("hud").AddComponent<UniSwfControl>();
		// No field keeps the pass1 object or its AudioSource, so it can only be reached by name
		// through GameObject.Find.
		new GameObject("pass1").AddComponent<AudioSource>();

		// getPointOnPath takes a fraction of the track's length, so 0 is the start and 0.05 is 5%
		// along it; the helicopter sits 30 units above that second point.
		Vector3 inicio = staticVars.path.getPointOnPath(0f);
		GameObject helicoptero = new GameObject("helicopteroLook");
		helicoptero.transform.position = staticVars.path.getPointOnPath(0.05f) + new Vector3(0f, 30f, 0f);

		GameObject camaraAmbiente = new GameObject("cameraAmbiente");
		camaraAmbiente.transform.position = inicio;
		camara = camaraAmbiente.AddComponent<ShakeCamera>();
		GameObject lejania = Hijo(camaraAmbiente, "lejaniaCamera", new Vector3(0f, 3f, -8f));

		GameObject auto = new GameObject("policia");
		auto.transform.position = inicio;
		// Aiming at the point 0.001 along the length points the car in the track's opening
		// direction; on the straight tracks laid along -x, that direction is -x.
		auto.transform.rotation = Quaternion.LookRotation(staticVars.path.getPointOnPath(0.001f) - inicio);
		auto.AddComponent<Rigidbody>();
		policia = auto.AddComponent<CarControl>();
		policia.cameraAmbiente = camaraAmbiente;
		policia.lejaniaCamera = lejania;
		policia.helicoptero = helicoptero.transform;
		policia.perdiste = hud;
		policia.car = Hijo(auto, "car", new Vector3());
		// The car is turned 90 degrees about y inside the root, so the body and wheel offsets
		// below are in that turned frame, not in the root's frame.
		policia.car.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
		policia.carroseria = Hijo(policia.car, "carroseria", new Vector3());
		// The front wheels sit at x ±1 and z 1.5 and the single rear wheel at z -1.5, all in the
		// body's frame; wheelFL and wheelFR sit one level further down, at their wheel's origin.
		policia.ruedaDelanteLeft = Hijo(policia.carroseria, "ruedaDelanteLeft", new Vector3(-1f, 0f, 1.5f));
		policia.ruedaDelanteRight = Hijo(policia.carroseria, "ruedaDelanteRight", new Vector3(1f, 0f, 1.5f));
		policia.wheelFL = Hijo(policia.ruedaDelanteLeft, "wheelFL", new Vector3());
		policia.wheelFR = Hijo(policia.ruedaDelanteRight, "wheelFR", new Vector3());
		policia.ruedaTrasera = Hijo(policia.carroseria, "ruedaTrasera", new Vector3(0f, 0f, -1.5f));
		policia.centerOfMass = Hijo(auto, "centerOfMass", new Vector3(0f, -0.5f, 0f)).transform;
		policia.lookParticles = Hijo(auto, "lookParticles", new Vector3(0f, 0f, -6f)).transform;
		// The rain and speed particles hang from the ambient camera rather than the car, so they
		// move with the camera.
		policia.lluvia = Hijo<ParticleSystem>(camaraAmbiente, "lluvia");
		policia.pLeft = Hijo<ParticleSystem>(auto, "pLeft");
		policia.pRight = Hijo<ParticleSystem>(auto, "pRight");
		policia.pFLeft = Hijo<ParticleSystem>(auto, "pFLeft");
		policia.pFRight = Hijo<ParticleSystem>(auto, "pFRight");
		policia.particulasVelocidad = Hijo<ParticleSystem>(camaraAmbiente, "particulasVelocidad");
		policia.particulasChoqueL = Hijo<ParticleSystem>(auto, "particulasChoqueL");
		policia.particulasChoqueR = Hijo<ParticleSystem>(auto, "particulasChoqueR");
		policia.nucleoChoqueL = Hijo<ParticleSystem>(auto, "nucleoChoqueL");
		policia.nucleoChoqueR = Hijo<ParticleSystem>(auto, "nucleoChoqueR");
		policia.pRuedaLeft = Hijo<TrailRenderer>(auto, "pRuedaLeft");
		policia.pRuedaRight = Hijo<TrailRenderer>(auto, "pRuedaRight");
		policia.pRuedaFLeft = Hijo<TrailRenderer>(auto, "pRuedaFLeft");
		policia.pRuedaFRight = Hijo<TrailRenderer>(auto, "pRuedaFRight");
		policia.lucesAutoDelanteras = Hijo<MeshRenderer>(policia.carroseria, "lucesDelanteras");
		policia.luzFreno = Hijo<MeshRenderer>(policia.carroseria, "luzFreno");
		// The brake light and night light start switched off; the front lights keep the renderer's
		// default of enabled.
		policia.luzFreno.enabled = false;
		policia.luzNoche = Hijo<MeshRenderer>(policia.carroseria, "luzNoche");
		policia.luzNoche.enabled = false;
		// Both AudioSources go on the CarSounds object itself, and Estado reads
		// skidSound.isPlaying from there.
		sonidos = Hijo<CarSoundManager>(auto, "CarSounds");
		sonidos.crashSound = sonidos.gameObject.AddComponent<AudioSource>();
		sonidos.skidSound = sonidos.gameObject.AddComponent<AudioSource>();

		// Auto appends to autos in call order, so the rival has to be built before the traffic
		// cars to keep index 0.
		siguePath rival = Auto("rival", 0.03f, 0f);
		rival.rival = true;
		rival.nitro = Hijo<Animation>(rival.gameObject, "nitro").gameObject;
		rival.nitroSound = rival.nitro.AddComponent<AudioSource>();
		rival.helicopterSound = rival.gameObject.AddComponent<AudioSource>();
		rival.rivalSign = Hijo<MeshRenderer>(rival.gameObject, "rivalSign").transform;
		// luces hangs under the body mesh that Auto created, so it depends on rival.carroseria
		// already being set.
		rival.luces = Hijo<MeshRenderer>(rival.carroseria.gameObject, "luces");
		// No field keeps these three look points; they can only be reached by name.
		Hijo(rival.gameObject, "rivalCarLook", new Vector3(0f, 1f, 0f));
		Hijo(rival.gameObject, "rivalCarLookCenter", new Vector3(0f, 1f, 0f));
		Hijo(rival.gameObject, "rivalCarLookFin", new Vector3(0f, 6f, -12f));
		// The traffic cars differ only in aparicion and velocidad; their aparicion values 0.008,
		// 0.014 and 0.020 all come before the rival's 0.03.
		Auto("auto1", 0.008f, 250f);
		Auto("auto2", 0.014f, 300f);
		Auto("auto3", 0.020f, 220f);
	}

	/// <summary>
	/// Builds one path car: a root, a pivote under it, the body mesh under the pivot using
	/// materialN, and a shadow under the root; because the car is appended to autos, call order
	/// sets its crash index.
	/// </summary>
	siguePath Auto(string nombre, float aparicion, float velocidad)
	{
		GameObject auto = new GameObject(nombre);
		siguePath sigue = auto.AddComponent<siguePath>();
		sigue.aparicion = aparicion;
		sigue.avanzeChoque = 0.004f;
		sigue.velocidad = velocidad;
		sigue.vueltas = 2f;
		// Each car gets its own new materials, so changing the colour on one car's material leaves
		// the other cars unchanged.
		sigue.materialN = new Material();
		sigue.materialT = new Material();
		sigue.carroseriaPivote = Hijo(auto, "pivote", new Vector3()).transform;
		MeshRenderer carroseria = Hijo<MeshRenderer>(sigue.carroseriaPivote.gameObject, "carroseria");
		carroseria.material = sigue.materialN;
		sigue.carroseria = carroseria.transform;
		sigue.sombra = Hijo<MeshRenderer>(auto, "sombra").transform;
		autos.Add(sigue);
		return sigue;
	}

	/// <summary>
	/// Parenting happens before the local position and rotation are written; since the parent
	/// setter keeps the world pose, posicion works as an offset in the parent's own axes only
	/// because it is set afterwards.
	/// </summary>
	static GameObject Hijo(GameObject padre, string nombre, Vector3 posicion)
	{
		GameObject hijo = new GameObject(nombre);
		hijo.transform.parent = padre.transform;
		hijo.transform.localPosition = posicion;
		hijo.transform.localRotation = Quaternion.identity;
		return hijo;
	}

	static T Hijo<T>(GameObject padre, string nombre) where T : Component, new()
	{
		// new Vector3() puts the child at its parent's origin.
		return Hijo(padre, nombre, new Vector3()).AddComponent<T>();
	}

	/// <summary>
	/// Applies one typed event: press KEY, release KEY, hit TIPO LADO SPEED PUSH RATE, crash N TIPO,
	/// pan, chase or lose. Throws FormatException on words it cannot read.
	/// </summary>
	public void Aplicar(string[] palabras)
	{
		// palabras needs at least one word; Program only passes lines that had a time plus at
		// least one more word.
		switch (palabras[0])
		{
			case "press":
				Host.Press(Tecla(palabras));
				break;
			case "release":
				Host.Release(Tecla(palabras));
				break;
			case "hit":
				// A hit takes five arguments. For example, hit 2 left 120 3.5 40 sets tipoChoque
				// 2, lado left, velocidadAuto 120, velVector.x 3.5 and velChoqueBorde 40; if a
				// parse fails partway, the earlier fields stay set and cambiarVelocidad does not.
				Argumentos(palabras, 5);
				staticVars.tipoChoque = int.Parse(palabras[1], CultureInfo.InvariantCulture);
				staticVars.lado = palabras[2];
				staticVars.velocidadAuto = Numero(palabras[3]);
				staticVars.velVector.x = Numero(palabras[4]);
				staticVars.velChoqueBorde = Numero(palabras[5]);
				staticVars.cambiarVelocidad = true;
				break;
			case "crash":
				Argumentos(palabras, 2);
				// An N outside 0 to Count-1 throws ArgumentOutOfRangeException from the list, and
				// a number too large for int throws OverflowException; Program catches both and
				// skips the event.
				autos[int.Parse(palabras[1], CultureInfo.InvariantCulture)].autoChocado(int.Parse(palabras[2], CultureInfo.InvariantCulture));
				break;
			case "pan":
				Argumentos(palabras, 0);
				policia.controlaCamara(0);
				break;
			case "chase":
				Argumentos(palabras, 0);
				staticVars.noMasAutos = true;
				break;
			case "lose":
				Argumentos(palabras, 0);
				hud.lose = true;
				break;
			default:
				throw new FormatException("unknown event " + palabras[0]);
		}
	}

	static void Argumentos(string[] palabras, int cuantos)
	{
		// cuantos counts the words after the event name, so press needs exactly two words and pan
		// exactly one; extra words are refused, not ignored.
		if (palabras.Length != cuantos + 1)
		{
			throw new FormatException(palabras[0] + " takes " + cuantos + " arguments");
		}
	}

	static KeyCode Tecla(string[] palabras)
	{
		Argumentos(palabras, 1);
		KeyCode tecla;
		// Names match case-sensitively. TryParse also accepts numeric text, so 2 reads as
		// LeftArrow, while 9 passes TryParse but fails IsDefined and is refused.
		if (!Enum.TryParse(palabras[1], false, out tecla) || !Enum.IsDefined(tecla))
		{
			throw new FormatException("unknown key " + palabras[1]);
		}
		return tecla;
	}

	static float Numero(string texto)
	{
		// The invariant culture makes the dot the decimal point whatever the machine's locale.
		return float.Parse(texto, CultureInfo.InvariantCulture);
	}

	/// <summary>One line: time, speed, position and yaw, persecucionFlag, drift, the player's progress, each car's progress, lane and state, and the rival's energy bar.</summary>
	public string Estado(float segundo)
	{
		StringBuilder linea = new StringBuilder();
		Vector3 pos = policia.transform.position;
		// Fixed F1 and F4 formats under the invariant culture keep the line comparable between
		// runs; pos is formatted by Vector3 itself.
		linea.AppendFormat(CultureInfo.InvariantCulture, "t={0:F1} vel={1:F1} pos={2} yaw={3:F0} flag={4} drift={5} skid={6} shake={7} | progress={8:F4} |",
			segundo, policia.velActual, pos, policia.transform.rotation.eulerAngles.y, staticVars.persecucionFlag, staticVars.enDerrape ? "yes" : "no",
			sonidos.skidSound.isPlaying ? "on" : "off", camara.Shaking ? "yes" : "no", staticVars.porcentajeActual);
		// The loop bound is staticVars.idAuto rather than autos.Count, so the cars listed follow
		// that counter.
		for (int i = 0; i < staticVars.idAuto; i++)
		{
			linea.AppendFormat(CultureInfo.InvariantCulture, " {0}:{1:F4}/{2}/{3}", i, staticVars.porcentajeAutos[i],
				staticVars.carrilAutos[i], staticVars.muerteAutos[i] ? "dead" : "alive");
		}
		// energy is the bar clip's vertical scale, and marker is the rival marker's x position on
		// the stage.
		linea.AppendFormat(CultureInfo.InvariantCulture, " | energy={0:F2} marker={1:F0}", staticVars.barraEnergiaMC.scaleY, staticVars.autoMaloMC.x);
		return linea.ToString();
	}

	/// <summary>The text on the HUD, empty while nothing is shown.</summary>
	public string TextoHud()
	{
		// Only TextField children count, so the three clips Construir puts on the stage never
		// appear here.
		return string.Join(" ", staticVars.stage2D.children.OfType<TextField>().Select(t => t.text));
	}

	public string Resultado()
	{
		// win is checked first, so a HUD with both flags set reports won.
		return hud.win ? "won" : hud.lose ? "lost" : "running";
	}
}
