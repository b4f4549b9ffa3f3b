// Start: runs a race on a level as the engine would, frame after frame, with events typed on
// standard input, one a line: SECOND EVENT [ARGS] (see Escena.Aplicar).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
	const int FramesPorSegundo = 60;

	static int Main(string[] args)
	{
		int nivel = 0;
		float segundos = 60f;
		// LEVEL must be 1 to 8. SECONDS is optional and defaults to 60; only its parse is checked,
		// so a negative value gives zero frames.
		if (args.Length < 1 || !int.TryParse(args[0], out nivel) || nivel < 1 || nivel > 8
			|| (args.Length > 1 && !float.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out segundos)))
		{
			Console.Error.WriteLine("usage: dotnet run --project example -- LEVEL [SECONDS] < example/carrera.txt   (LEVEL 1 to 8)");
			return 2;
		}
		List<KeyValuePair<float, string[]>> eventos = new List<KeyValuePair<float, string[]>>();
		// Without redirected input, the race runs with no events instead of waiting on the
		// keyboard.
		if (Console.IsInputRedirected)
		{
			string linea;
			for (int numero = 1; (linea = Console.In.ReadLine()) != null; numero++)
			{
				string[] palabras = linea.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				float segundo;
				if (palabras.Length == 0 || palabras[0].StartsWith("#"))
				{
					continue;
				}
				// A line needs a time and an event word, so 2.5 press Space is stored at 2.5 with
				// the words press Space.
				if (palabras.Length < 2 || !float.TryParse(palabras[0], NumberStyles.Float, CultureInfo.InvariantCulture, out segundo))
				{
					Console.WriteLine("input line " + numero + " skipped: " + linea);
					continue;
				}
				eventos.Add(new KeyValuePair<float, string[]>(segundo, palabras[1..]));
			}
		}
		// OrderBy is stable, so events at the same second keep their input order.
		eventos = eventos.OrderBy(e => e.Key).ToList();
		Escena escena = Escena.Iniciar(nivel);
		int siguiente = 0;
		int frames = (int)Math.Round(segundos * FramesPorSegundo);
		for (int frame = 0; frame < frames; frame++)
		{
			float reloj = frame / (float)FramesPorSegundo;
			// Each event due by the frame's start time runs before that frame; an event at 0.01
			// waits for frame 1, whose clock is 1/60, about 0.0167, and events after the last
			// frame never run.
			for (; siguiente < eventos.Count && eventos[siguiente].Key <= reloj; siguiente++)
			{
				// Only format, overflow and index errors are caught and reported; any other
				// exception ends the run.
				try
				{
					escena.Aplicar(eventos[siguiente].Value);
				}
				catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentOutOfRangeException)
				{
					Console.WriteLine("event skipped: " + string.Join(" ", eventos[siguiente].Value) + " (" + e.Message + ")");
				}
			}
			Host.Frame(1f / FramesPorSegundo);
			// Prints a status line after every 60th frame, so there is one line per simulated
			// second, stamped with the time reached.
			if ((frame + 1) % FramesPorSegundo == 0)
			{
				Console.WriteLine(escena.Estado((frame + 1) / (float)FramesPorSegundo));
			}
		}
		Console.WriteLine("HUD: " + escena.TextoHud() + " | energy clip: " + (staticVars.energiaMC.currentLabel ?? "frame " + staticVars.energiaMC.currentFrame));
		Console.WriteLine("race: " + escena.Resultado());
		return 0;
	}
}
