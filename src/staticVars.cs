/*
 * Holds the global state of a driving game in static fields: speed and steering, touch input,
 * collision flags, score and coins, menu and advertising flags, track lengths and the car
 * catalogue. Other code reads and writes these fields directly, so whatever a field holds stays
 * until someone overwrites it. iniciaVars resets the per-race fields to their starting values.
 * inicializaAutos builds the car list from autosPrefsParams, so that table must be filled first.
 * inicializaPista runs the setup for the track chosen by currentLevel. configScore and configStars
 * pad numeric strings with leading zeros for display.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using pumpkin.display;
using pumpkin.text;
using pumpkin.events;

public static partial class staticVars{
	#region VARIABLES_VELOCIDADES
	public static float deltaTime = 0.0f;
	public static float velocidadAuto;
	public static bool cambiarVelocidad;
	public static int velRealMax;
	public static int velMax;
	public static Vector3 velVector; // para controlar como se mueve el carro
	public static float delta; // para ponele la velocidad cuando el carro se mueve
	public static string lado;
	public static float velChoqueBorde;
	public static Vector3 vectorGiro;
	public static int sinGiro;
	public static bool enDerrape;
	public static bool enChoque;
	public static int enChoqueAuto;
	public static Transform carReal;
	public static int touchIzq;
	public static int touchDer;
	public static int touchFrenoIzq;
	public static int touchFrenoDer;
	public static TextField scoreMC;
	#endregion
	#region CONTROL_AUTO_POLICIA
	public static float distanciaIni, distanciaFin;
	public static bool deneterColiderLimite;
	public static float porcentajeActual;
	public static int tipoChoque;
	#endregion
	public static AudioListener audioGame;
	public static float maxVel;
	public static float score;
	public static float tiempoTotalPista;
	public static MovieClip loadingMC;
	public static MovieClip[] passMC;
	public static bool[] passMCBool;
	public static Stage stage2dPass;
	public static MovieClip exitMC;
	public static MovieClip facebookButton;
	public static string tipoVelocidad;
	public static int tipoControl;
	public static float coins;
	public static int currentLevel;
	public static int numPlays;
	public static int totalAutos;
	public static int[,] autosPrefsParams;
	public static int[] scoreLevels;
	public static int[] starsLevels;
	public static CarControl carControlClase;
	public static string tipoShare;
	private static Dictionary<string,object> parameters;
	
	/// <summary>
	/// Extension method that copies length elements, starting at index, into a new array. For
	/// example, {1,2,3,4}.SubArray(1,2) gives {2,3}. Array.Copy throws if index plus length runs
	/// past the end of data.
	/// </summary>
	public static T[] SubArray<T>(this T[] data, int index, int length){
		T[] result = new T[length];
		Array.Copy(data, index, result, 0, length);
		return result;
	}
	
	/// <summary>
	/// Left-pads the score with zeros to eight characters. For example, "345" has length 3, so it
	/// gets five zeros and becomes "00000345". An empty string, or one of eight or more characters,
	/// comes back unchanged, and null throws on Length.
	/// </summary>
	public static string configScore(string score){
		switch(score.Length){
		case 1:
			score = "0000000"+score;
			break;
		case 2:
			score = "000000"+score;
			break;
		case 3:
			score = "00000"+score;
			break;
		case 4:
			score = "0000"+score;
			break;
		case 5:
			score = "000"+score;
			break;
		case 6:
			score = "00"+score;
			break;
		case 7:
			score = "0"+score;
			break;
		case 8:
			break;
		}
		return score;
	}
	
	/// <summary>
	/// Pads to three characters. For example, "7" becomes "007" and "42" becomes "042". Lengths of
	/// 0, 3, 4 or more are returned as they are.
	/// </summary>
	public static string configStars(string stars){
		switch(stars.Length){
		case 1:
			stars = "00"+stars;
			break;
		case 2:
			stars = "0"+stars;
			break;
		case 3:
			break;
		case 4:
			break;
		}
		return stars;
	}
	
	public static int starsAux;
	public static MovieClip barraEnergiaMC;
	public static MovieClip energiaMC;
	public static MovieClip maloMC;
	public static CarControl carControl;
	public static bool winFlag;
	public static MovieClip autoMaloMC;
	public static GameObject nitro;
	public static float[] largoPistas;
	public static float factorPista;
	public static bool enInicio;
	public static MovieClip escapeMC;
	public static MovieClip hitMC;
	public static Stage stage2D;
	public static int indexPassMC = 0;
	public static bool enOptions = false;
	
	/// <summary>
	/// Replaces the car array with numAutos new entries, then fills indices 0 to 5 by hand.
	/// numAutos must therefore be at least 6, and autosPrefsParams must have at least six rows, or
	/// the assignments throw. Each car's value from autosPrefsParams is read from column 0 of its
	/// own row.
	/// </summary>
	public static void inicializaAutos(){
		autos = new parametrosAutos[numAutos];
		autos[0] = new parametrosAutos();autos[0].seteaParametros("ENFORCER",5,6,5,5,autosPrefsParams[0,0],0);
		autos[1] = new parametrosAutos();autos[1].seteaParametros("PEACEMAKER",4,7,6,7,autosPrefsParams[1,0],5);
		autos[2] = new parametrosAutos();autos[2].seteaParametros("LAWSEEKER",2,5,7,9,autosPrefsParams[2,0],10);
		autos[3] = new parametrosAutos();autos[3].seteaParametros("ENFORCER  TURBO",3,4,8,6,autosPrefsParams[3,0],20);
		autos[4] = new parametrosAutos();autos[4].seteaParametros("PEACEMAKER  TURBO",5,3,6,10,autosPrefsParams[4,0],40);
		autos[5] = new parametrosAutos();autos[5].seteaParametros("LAWSEEKER  TURBO",7,8,10,9,autosPrefsParams[5,0],120);
	}
	
	/// <summary>
	/// Resets the per-race state. largoPistas is rebuilt with totalTracks slots and indices 0 to 7
	/// are set, so totalTracks must be at least 8. The four per-car arrays are recreated with 20
	/// slots each, which discards their previous contents.
	/// </summary>
	public static void iniciaVars(){
		enInicio = false;
		largoPistas = new float[totalTracks];
		largoPistas[7] = 8540;
		largoPistas[2] = 9140;
		largoPistas[4] = 8540;
		largoPistas[6] = 9140;
		largoPistas[3] = 8760;
		largoPistas[5] = 8760;
		largoPistas[0] = 5960;
		largoPistas[1] = 5960;
        tipoRetorno = 0;
		winFlag = false;
		
		inicioCarrera = false;
		persecucionFlag = -1;
		conduccionVal = 2;
		noMasAutos = false;
		
		autoFrenoEnSeco = false;
		porcentajeAutos = new float[20];
		carrilAutos = new float[20];
		speedAutos = new float[20];
		muerteAutos = new bool[20];
		idAuto = 0;
		score = 0;
		enChoqueAuto = 0;
		velocidadAuto = 0;
		cambiarVelocidad = false;
		velRealMax = 220;
		velMax=75;
		// Vector3 is a struct, so setting its components one by one zeroes the static field
		// itself.
		velVector.x = 0;velVector.y = 0;velVector.z = 0;
		delta = 0;
		lado = string.Empty;
		velChoqueBorde = 0;
		vectorGiro.x = 0;vectorGiro.y = 0;vectorGiro.z = 0;
		sinGiro = 0;
		enDerrape = false;
		enChoque = false;
		carReal = null;
		// A chained assignment sets all four touch counters to 0.
		touchIzq = touchDer = touchFrenoIzq = touchFrenoDer = 0;
		distanciaIni = distanciaFin = 0;
		deneterColiderLimite = false;
		porcentajeActual = 0;
		tipoChoque = 0;
	}
	
	public static string gameName = "Police_Chase_3D";
	public static string gameNameLink = "police_chase_3d";
	/// <summary>
	/// Starts at the same size of 20 that iniciaVars uses when it recreates these arrays.
	/// </summary>
	public static float[] porcentajeAutos = new float[20];
	public static int idAuto = 0;
	public static float[] carrilAutos = new float[20];
	public static float[] speedAutos = new float[20];
	public static bool[] muerteAutos = new bool[20];
	public static bool autoFrenoEnSeco = false;
	public static bool pcVersion = false;
	public static int pasarAuto = 5243; 
	public static int pasarAutoRival = 37127;
	public static int numAutos = 6;
	public static parametrosAutos[] autos = null;
	
	public static int tipoControlesTotales = 2;
	public static bool inicioCarrera = false;
	public static int persecucionFlag = -1;
	public static int conduccionVal = 2;
	public static bool noMasAutos = false;
	public static int totalTracks = 8;
	public static bool sinSonido = false;
	
	public static int faseMenu=1;
	public static int carSelected=1;
	public static bool tutorialMostrado = false;
	public static bool showWorldMap = false;
    
    #region crossAdvertising
	public static string[] tipoBoton = new string[]{"Splash_title","lantavik_logo","moreGames_Button","Google_Button"};
	public static bool menuCargado = false;
	#endregion
	public static int tipoRetorno = 0;
    
	/// <summary>
	/// Maps levels 1 to 8 onto the track setup methods in a different order. For example, level 1
	/// runs iniciaPista07 and level 8 runs iniciaPista01. Any other level runs no setup but still
	/// reaches the log line.
	/// </summary>
	public static void inicializaPista(){
		switch(currentLevel){
			case 1:
				iniciaPista07();
				break;
			case 2:
				iniciaPista08();
				break;
			case 3:
				iniciaPista03();
				break;
			case 4:
				iniciaPista05();
				break;
			case 5:
				iniciaPista02();
				break;
			case 6:
				iniciaPista06();
				break;
			case 7:
				iniciaPista04();
				break;
			case 8:
				iniciaPista01();
				break;
		}
		Debug.Log("cuanto paso por aqui "+currentLevel);
	}
}
