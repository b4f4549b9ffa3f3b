/*
 * Moves one car along a shared spline path by adding speed times frame time to a progress value
 * each frame and placing the transform at the matching path point. Each instance takes the next id
 * from staticVars and publishes its progress, speed, lane and dead flag in shared arrays that
 * every other car reads to find a slower car ahead, then changes lane or halves its speed. Once
 * every car has registered, LateUpdate runs a state machine on enMuerte: -1 waits to respawn ahead
 * of the player, 0 drives or starts a death spin when killed, 1 plays that spin, -2 and 8 park the
 * car. The rival car instead loses life on hits, gets timed speed boosts, moves the HUD marker and
 * triggers the end of the stage.
 */
using UnityEngine;

public class siguePath : MonoBehaviour
{
	public float velocidad;
	private float velReal;
	public float factorRotacion=6f;
	private int punto;
	private int puntoSiguiente;
	private Transform auto;
	private bool finCamino;
	private float[] carriles=new float[4];
	public int carril;
	public Transform carroseria;
	public Transform carroseriaPivote;
	private Vector3 vectorInc;
	private Vector3 vectorDir;
	private bool muerto;
	private float index;
	private int enMuerte;
	public float vueltas;
	
	private MeshRenderer elMesh;
	private Vector3 rotacionIni;
	public Material materialT;
	public Material materialN;
	private float porcentaje;
	
	public float avanzeChoque=450f;
	public float aparicion=1300f;
	private Vector3[] puntos;
	private float elX;
	private float elY;
	private float elZ;
	private bool comenzarmov;
	private Vector3 vectorDist;
	private int idAuto;
	private bool primerAuto;

	protected AbstractGoTween _tween;
	protected AbstractGoTween _tweenCambio;
	protected AbstractGoTween _tweenFinalChoque;
	private bool enCambioCarril;
	
	public Transform sombra;
	
	public bool rival;
	private float velocidadAux;
	
	public Transform rivalSign;
	public MeshRenderer luces;
	
	private bool enBoost;
	private float tiempoBoost=3f;
	private float contBoost;
	private float velBoost;
	public float vidaMax=100;
	private float vida;
	private bool enChoque;
	public bool enZonaBarrera;
	public int carrilZonaBarrera=-99;
	
	private float velBoostAux;

	public GameObject nitro;
	public float velocidadIni=660f;
	float factorPista;
	
	public AudioSource nitroSound;
	public AudioSource helicopterSound;
	public float velocidadFinal;
	bool alerta;
	// Use this for initialization
	void Start ()
	{	
		// factorPista is this level's track length relative to the entry at index 7; the *100 and
		// /100 cancel. Example: lengths 500 and 1000 give 0.5, so aparicion 1300 becomes 2600 and
		// every distance divided by it doubles.
		factorPista=staticVars.largoPistas[staticVars.currentLevel-1]*100f/staticVars.largoPistas[7]/100f;
		aparicion=aparicion/factorPista;
		avanzeChoque=avanzeChoque/factorPista;
		vida=vidaMax;
		staticVars.porcentajeActual=0f;
		velocidadIni=velocidadIni/factorPista;
		alerta=false;
		Debug.Log("EL LARGO PISTAS!! "+factorPista);
		
		enCambioCarril=false;
		velocidad=velocidad/factorPista;
		if(rival){
			// The rival ignores the inspector speed and starts at the scaled velocidadIni.
			velocidad=velocidadIni;
		}

		if (rival) {
			nitro.animation.Play("apagado");
			staticVars.nitro=nitro;
		}
		// The id is the shared counter's value, then incremented at the end of Start; LateUpdate
		// waits for that counter to reach totalAutos, so each car must finish Start before any of
		// them moves.
		idAuto=staticVars.idAuto;
		staticVars.speedAutos[idAuto]=velocidad;
		staticVars.muerteAutos[idAuto]=false;
		porcentaje=0f;
		auto=transform;
		rotacionIni=carroseriaPivote.localEulerAngles;
		elMesh=carroseria.GetComponent<MeshRenderer>();
		// porcentajeActual was zeroed above, so this starts the car aparicion ahead of the path
		// origin.
		porcentaje=staticVars.porcentajeActual+aparicion;
		staticVars.porcentajeAutos[idAuto]=porcentaje;
		staticVars.idAuto++;
		// velReal is progress per unit of deltaTime, e.g. velocidad 660 gives 0.0066.
		velReal=velocidad/100000f;
		// -1 makes the first update take the respawn branch.
		enMuerte=-1;
	}


	/// <summary>
	/// Maps life linearly from [vidaMax, 0] onto [1, 0], which equals vida/vidaMax; vidaMax 100 and
	/// vida 75 give 0.01*(75-100)+1 = 0.75.
	/// </summary>
	float calculaBarraVida(){
		float inMin=vidaMax;
		float outMin=1f;
		float outMax=0f;
		float inMax=0f;
		
		float slope = (outMax - outMin) / (inMax - inMin);
		float output = slope * (vida - inMin) + outMin;

		return output;
	}

	public void setMuerte(bool muerte){
		muerto=muerte;
		staticVars.muerteAutos[idAuto]=muerte;

	}
	
	public bool getMuerte(){
		// Until persecucionFlag reaches 2 the rival reports itself dead whatever muerto holds.
		if(staticVars.persecucionFlag<2 && rival){

			return true;
		}
		else{
			return muerto;
		}
	}
	
	/// <summary>
	/// A non-rival hit dies at once; a rival loses life by hit type and ignores hits while
	/// boosting. A type not listed subtracts nothing but still plays a crash, and type 2 subtracts
	/// 1 with no animation.
	/// </summary>
	public void autoChocado(int tipo=0){
		if(!rival){
			setMuerte(true);
		}
		else{
			if(!enBoost){
				enChoque=true;

				switch(tipo){
				case 1:
					vida-=20;
					break;
				case 2:
					vida-=1;
					break;
				case 3:
					vida-=25;
					break;
				case 4:
					vida-=25;
					break;
				case 5:
					vida-=20;
					break;
				case 6:
					vida-=10;
					break;
				case 7:
					vida-=5;
					break;
				}
				// Reaching zero turns any hit into the final crash, type 8; vida 20 hit by type 3
				// drops to -5, is clamped to 0 and plays type 8.
				if(vida<=0){
					vida=0;
					tipo=8;
					seteaChoque(tipo);
				}
				else if(tipo!=2){
					seteaChoque(tipo);
				}
				else{
					enChoque=false;
				}
				staticVars.barraEnergiaMC.scaleY=calculaBarraVida();

			}
			Debug.Log("LA ENERGIA QUE LE QUEDA ES "+vida);
		}
	}
	
	void seteaChoque(int tipo){


		// Five path points at -0.175, 0, +0.175, +0.35 and +0.5 of avanzeChoque around the current
		// progress form the skid curve the car slides along for 0.8 seconds.
		Vector3 ptoBack = staticVars.path.getPointOnPath(porcentaje-(avanzeChoque*0.5f*0.35f));
		Vector3 ptoAux=staticVars.path.getPointOnPath(porcentaje);
		Vector3 ptoAux3 = staticVars.path.getPointOnPath(porcentaje+(avanzeChoque*0.5f*0.35f));
		Vector3 ptoAux4 = staticVars.path.getPointOnPath(porcentaje+(avanzeChoque*0.5f*0.7f));
		
		Vector3 ptoAux5 = staticVars.path.getPointOnPath(porcentaje+(avanzeChoque*0.5f));
		Vector3 llegada=new Vector3();
		
		Vector3[] path = { ptoBack, ptoAux, ptoAux3,ptoAux4,ptoAux5};
		
		
		GoSpline spline = new GoSpline(path, false);
		if(tipo==8){
			// The car sits at the curve's end only while the target position is read and is put
			// back, so the skid tween still starts from where the car is.
			Vector3 tmpPos=auto.position;
			auto.position=ptoAux5;
			llegada=GameObject.Find("rivalCarLookFin").GetComponent<Transform>().position;
			Debug.Log("LLEGADA RQ "+llegada);
			auto.position=tmpPos;
		}
		_tween=Go.to( auto, 0.8f,  new GoTweenConfig().positionPath(spline, false, GoLookAtType.None, null).setEaseType( GoEaseType.SineOut));

		
		if(tipo==1){
			float ladeo=-40f;
			Vector3 rotar=new Vector3(carroseriaPivote.localEulerAngles.x,ladeo,carroseriaPivote.localEulerAngles.z);
			Go.to( carroseriaPivote, 0.4f,  new GoTweenConfig().localRotation(rotar, true).setEaseType( GoEaseType.SineOut).setIterations(2,GoLoopType.PingPong));
		}
		else if(tipo==3){
			float ladeo=40f;
			Vector3 rotar=new Vector3(carroseriaPivote.localEulerAngles.x,ladeo,carroseriaPivote.localEulerAngles.z);
			Go.to( carroseriaPivote, 0.4f,  new GoTweenConfig().localRotation(rotar, true).setEaseType( GoEaseType.SineOut).setIterations(2,GoLoopType.PingPong));
		}
		else if(tipo==8){
			staticVars.autoFrenoEnSeco=true;
			// Time runs at 5% until the 0.18 second tween below completes and cambiaScale restores
			// it.
			Time.timeScale=0.05f;
			staticVars.carControlClase.controlaCamara(2,llegada);
			float vueltas=-270f;
			Vector3 rotar=new Vector3(carroseriaPivote.localEulerAngles.x,vueltas,carroseriaPivote.localEulerAngles.z);
			Go.to( carroseriaPivote, 0.8f,  new GoTweenConfig().localRotation(rotar, true).setEaseType( GoEaseType.SineOut).setIterations(1,GoLoopType.PingPong));
			_tweenFinalChoque=Go.to( carroseriaPivote, 0.18f,  new GoTweenConfig().setDelay(0f));
			_tweenFinalChoque.setOnCompleteHandler((c)=>{
				cambiaScale();
			});

		}
		else{
			// Picks the tilt direction at random, 8 degrees either way.
			int tipoAngulo=Random.Range(0,2);
			float angulo=8;
			if(tipoAngulo==1){
				angulo*=-1f;
			}
			Vector3 rotar=new Vector3(15f,angulo,carroseriaPivote.localEulerAngles.z);
			Go.to( carroseriaPivote, 0.4f,  new GoTweenConfig().localRotation(rotar, true).setEaseType( GoEaseType.BounceInOut).setIterations(2,GoLoopType.PingPong));
		}
		// Driving resumes only when the position tween ends, since enChoque stays true until
		// finChoque.
		_tween.setOnCompleteHandler((c)=>{
			finChoque(tipo);
		});
		
	}
	void cambiaScale(){
		Time.timeScale=1f;

	}
	void finChoque(int tipo){
		if(tipo!=8){
		// Progress jumps 0.35 of avanzeChoque so path following continues past the crash.
		porcentaje+=(avanzeChoque*0.5f*0.7f);
		enChoque=false;
		// A recovered rival gets a 1.8x boost; velBoost keeps the pre-boost speed to restore once
		// contBoost runs out.
		if(!enBoost){
			velBoost=velocidad;
			velocidad*=1.8f;
			velBoostAux=velocidad;
			velReal=velocidad/100000f;
			enBoost=true;
			contBoost=0;
			nitroSound.Play();
			staticVars.nitro.animation.Play("encender");
			staticVars.nitro.animation.PlayQueued("loop");
		}
		}
		else{
			// The final crash sets muerto and enMuerte 8, which no update branch handles, so the
			// car stops moving.
			Debug.Log("fin stage!");
			muerto=true;
			enMuerte=8;
			staticVars.winFlag=true;
			staticVars.energiaMC.gotoAndPlay("startEnd");
			
		}
	}
	
	private void iniciaAuto(){
		enMuerte=0;
		// Four lateral body offsets indexed by lane 0 to 3; the rival always uses lane 2, others a
		// random lane (integer Random.Range excludes 4).
		carriles[0]=-8.549326f;
		carriles[1]=-3.29124f;
		carriles[2]=2.57067f;
		carriles[3]=7.969512f;
		if(rival){
			carril=2;
		}
		else{
			carril=Random.Range(0,4);
		}
		carroseriaPivote.localPosition=new Vector3(carriles[carril],carroseriaPivote.localPosition.y,carroseriaPivote.localPosition.z);
		muerto=false;
		staticVars.muerteAutos[idAuto]=muerto;
		// A spawn this close to the end, e.g. 0.98 when factorPista is 1, parks the car at -2 for
		// good.
		if(porcentaje>=(0.98/factorPista)){
			muerto=true;
			staticVars.muerteAutos[idAuto]=muerto;
			enMuerte=-2;
		}
		else{
			staticVars.carrilAutos[idAuto]=carril;
			auto.position=staticVars.path.getPointOnPath(porcentaje);
			if(staticVars.noMasAutos && rival){
				// A rival respawning after the traffic ends sets the chase flag to 1.
				staticVars.persecucionFlag=1;
			}
			if(!elMesh.enabled){
				elMesh.enabled=true;
			}
			if(!sombra.renderer.enabled){
				sombra.renderer.enabled=true;
			}
			if(rivalSign!=null && !rivalSign.renderer.enabled){
				rivalSign.renderer.enabled=true;
			}
			if(luces!=null){
				luces.enabled=true;
			}
		}
	}
	
	/// <summary>
	/// True only if no other registered car, dead ones included, is within 0.002/factorPista of
	/// this progress; used to avoid spawning on top of another car.
	/// </summary>
	bool comparaAutos(){
		for(int j=0;j<staticVars.idAuto;j++){
			if(j!=idAuto){
			if(Mathf.Abs(staticVars.porcentajeAutos[j]-porcentaje)<(0.002f/factorPista)){
					return false;
				}
				}
		}
		return true;
	}

	/// <summary>
	/// Returns the first car just ahead, alive, in this lane and slower than this one, while no
	/// lane change is under way; otherwise -2 in a barrier zone, else -1. The caller treats
	/// anything but -1 as blocked.
	/// </summary>
	int BuscaAutoAdelante(){
		for(int j=0;j<staticVars.idAuto;j++){
			
			if(j!=idAuto){
			if(Mathf.Abs(staticVars.porcentajeAutos[j]-porcentaje)<(0.002f/factorPista)){
			
					if(staticVars.porcentajeAutos[j]-porcentaje>0){
						if(!staticVars.muerteAutos[j]){
						if(carril==staticVars.carrilAutos[j]){
								if(!enCambioCarril){
									if(velocidad>staticVars.speedAutos[j]){

									return j;
									}
								}
							}
						}
					}
				}
				}
		}
		if(enZonaBarrera){
			return -2;
		}
		else{
		return -1;
		}
	}

	/// <summary>
	/// Same test for a car in lane carril-1; -2 means that lane is the barrier lane.
	/// </summary>
	int BuscaAutoIzq(){
		for(int j=0;j<staticVars.idAuto;j++){
			
			if(j!=idAuto){
			if(Mathf.Abs(staticVars.porcentajeAutos[j]-porcentaje)<(0.002f/factorPista)){
					if(staticVars.porcentajeAutos[j]-porcentaje>0){
						if(!staticVars.muerteAutos[j]){
							if(carril==(staticVars.carrilAutos[j]+1)){
								if(!enCambioCarril){
								if(velocidad>staticVars.speedAutos[j]){
									return j;
								}
								}
							}
						}
					}
				}
				}
		}
		if(carril-1==carrilZonaBarrera){
			return -2;
		}
		else{
		return -1;
		}
	}

	/// <summary>
	/// Same test for lane carril+1.
	/// </summary>
	int BuscaAutoDer(){
		for(int j=0;j<staticVars.idAuto;j++){
			
			if(j!=idAuto){
			if(Mathf.Abs(staticVars.porcentajeAutos[j]-porcentaje)<(0.002f/factorPista)){
					if(staticVars.porcentajeAutos[j]-porcentaje>0){
						if(!staticVars.muerteAutos[j]){
						if(carril==(staticVars.carrilAutos[j]-1)){
								if(!enCambioCarril){
								if(velocidad>staticVars.speedAutos[j]){

									return j;
								}
								}
							}
						}
					}
				}
				}
		}
		if(carril+1==carrilZonaBarrera){
			return -2;
		}
		else{
		return -1;
		}
	}
	
	public void trasladar(){
		
		// Non-rival cars are parked for good once traffic ends; otherwise the car is hidden and
		// set to -1 so the next update respawns it ahead of the player.
		if(staticVars.noMasAutos && !rival){
			
			muerto=true;
			staticVars.muerteAutos[idAuto]=muerto;

			carroseria.renderer.enabled=false;
			sombra.renderer.enabled=false;
			if(luces!=null){
				luces.enabled=false;
			}
			enMuerte=-2;
		}
		else{		
			cambiaMaterial();
			muerto=true;
			staticVars.muerteAutos[idAuto]=muerto;
			sombra.renderer.enabled=false;
			elMesh.enabled=false;
			enMuerte=-1;
		}
	}

	public void cambiaMaterial(){
		// The normal material comes back only after the death fade, when finMuerte has set
		// enMuerte to 2.
		if(enMuerte==2){
			carroseria.renderer.material=materialN;
		}
	}
	
	void LateUpdate(){
		// No car moves until every car has registered, so the shared arrays are filled before
		// anyone reads them.
		if(staticVars.idAuto==staticVars.totalAutos){
			waitForUpdate();
			
		}

	}

	void finMsgMC(pumpkin.events.CEvent e){
		staticVars.escapeMC.stop();
		staticVars.stage2D.removeChild(staticVars.escapeMC);
	}

	void waitForUpdate ()
	{	
		if(!muerto && enMuerte!=-1){
			if(rival && staticVars.noMasAutos){
				// Shows the escape message once, when the rival passes 75% after traffic ends.
				if(porcentaje>=0.75f){
					if(!alerta){
					alerta=true;
					staticVars.stage2D.addChild(staticVars.escapeMC);
					staticVars.escapeMC.gotoAndPlay(2);
					staticVars.escapeMC.addFrameScript("fin",finMsgMC);
					}
				}
			}
			// The rival at the 750/factorPista chase speed is stopped and respawned; floors are
			// compared because that speed was set exactly from this expression.
			if(rival && Mathf.Floor(velocidad)==Mathf.Floor(750f/factorPista) && staticVars.noMasAutos){
				velocidad=0;
				velReal=velocidad/100000f;
				trasladar();
				Debug.Log("auto rival trasladado");
			}
			else if(rival && velocidad==velocidadIni && staticVars.persecucionFlag==1 && !staticVars.noMasAutos){
				
				velocidad=750f/factorPista;
				velReal=velocidad/100000f;
			}
			else if(rival && velocidad==0 && staticVars.persecucionFlag==2 && staticVars.noMasAutos){
				velocidad=550f/factorPista;
				velReal=velocidad/100000f;
				staticVars.autoMaloMC.visible=true;
				controlarAuto();
			}
			else if(porcentaje>=0.99){
				muerto=true;
				staticVars.muerteAutos[idAuto]=muerto;
				carroseria.renderer.enabled=false;
				sombra.renderer.enabled=false;
				if(luces!=null){
					luces.enabled=false;
				}
				enMuerte=-2;
			}
			else if(porcentaje>=(staticVars.porcentajeActual+(0.095/factorPista)) && !rival){
				
				trasladar();
			
			}
			else{
				if(!enChoque){

				if(staticVars.noMasAutos && !enChoque){
					// Parsed as (rival and trailing by at least 0.0013/factorPista) or already
					// boosting, so a boost, once started, runs to its end.
					if(rival && staticVars.porcentajeActual-porcentaje>=(0.0013/factorPista) || enBoost){
						if(!enBoost){
							velBoost=velocidad;
							// 2.1x speed; e.g. 660 becomes 1386.
							velocidad*=2.1f;
							velBoostAux=velocidad;
							velReal=velocidad/100000f;
							enBoost=true;
							nitroSound.Play();
							contBoost=0f;
							staticVars.nitro.animation.Play("encender");
							staticVars.nitro.animation.PlayQueued("loop");

						}
						porcentaje+=(velReal*staticVars.deltaTime);
						contBoost+=staticVars.deltaTime;
						// Over tiempoBoost 3 seconds speed keeps 2.1x until 0.6 s, then steps down
						// every 0.3 s, dividing velBoostAux by 1.1 up to 1.7, and returns to
						// velBoost at 3 s. Thresholds are tested from the highest so only one
						// applies; at 1.5 s 1386/1.3 is about 1066.
						if(contBoost>=tiempoBoost){
							velocidad=velBoost;
							velReal=velocidad/100000f;
							enBoost=false;
							staticVars.nitro.animation.Play("apagar");
							staticVars.nitro.animation.PlayQueued("apagado");

						}
						else if(contBoost>=(tiempoBoost*0.9f)){
							velocidad=(velBoostAux/1.7f);
							velReal=velocidad/100000f;
						}
						else if(contBoost>=(tiempoBoost*0.8f)){
							velocidad=(velBoostAux/1.6f);
							velReal=velocidad/100000f;
						}
						else if(contBoost>=(tiempoBoost*0.7f)){
							velocidad=(velBoostAux/1.5f);
							velReal=velocidad/100000f;
						}
						else if(contBoost>=(tiempoBoost*0.6f)){
							velocidad=(velBoostAux/1.4f);
							velReal=velocidad/100000f;
						}
						else if(contBoost>=(tiempoBoost*0.5f)){
							velocidad=(velBoostAux/1.3f);
							velReal=velocidad/100000f;
						}
						else if(contBoost>=(tiempoBoost*0.4f)){
							velocidad=(velBoostAux/1.2f);
							velReal=velocidad/100000f;
						}
						else if(contBoost>=(tiempoBoost*0.3f)){
							velocidad=(velBoostAux/1.1f);
							velReal=velocidad/100000f;
						}
						else if(contBoost>=(tiempoBoost*0.2f)){
							velocidad=velBoostAux;
							velReal=velocidad/100000f;
						}
					}
					else{
						porcentaje+=(velReal*staticVars.deltaTime);		
					}
				}
				else{
					porcentaje+=(velReal*staticVars.deltaTime);		
				}


				
				auto.position=staticVars.path.getPointOnPath(porcentaje);
				if(rival && staticVars.noMasAutos){
					controlarAuto();
				}
				// Progress is published before the neighbour checks so other cars see this frame's
				// value.
				staticVars.porcentajeAutos[idAuto]=porcentaje;
				int buscaAuto=BuscaAutoAdelante();
				
				if(buscaAuto!=-1){
					// Tries one side at random first and falls back to the other; a side is used
					// only if it is free and inside lanes 0 to 3.
					int tipoLado=Random.Range(0,2);
					int lado=-1;
					string ladoString=string.Empty;
					if(tipoLado==0){
						lado=BuscaAutoIzq();
						if(lado!=-1){
							lado=BuscaAutoDer();
							if(lado==-1 && carril<3)
								ladoString="der";
						}
						else if(carril>0){
							ladoString="izq";
						}
					}
					else{
						lado=BuscaAutoDer();
						if(lado!=-1){
							lado=BuscaAutoIzq();
							if(lado==-1 && carril>0)
								ladoString="izq";
						}
						else if(carril<3){
							ladoString="der";
						}
					}
					if(ladoString!=string.Empty){
						enCambioCarril=true;
						cambiaCarril(ladoString);
					}
					else{
						// With both sides blocked, velReal halves on every blocked frame; the
						// unhalved value is saved once and restored when the way ahead clears.
						if(velocidadAux<=0){
							velocidadAux=velReal;
						}
						velReal/=2f;
					}
				}
				else{
					if(velocidadAux>0){
						velReal=velocidadAux;
						velocidadAux=0;
					}
				}
				}
			}
			
		}
		
		else if(enMuerte==-1){
			if(rival && staticVars.noMasAutos){
				// After traffic ends the rival respawns only 0.022/factorPista ahead of the
				// player.
				aparicion=(0.022f)/factorPista;
				Debug.Log("seteada nueva perseccution flag ");
				nitro.animation.Play("apagado");
			}
			// Retried every frame until no other car is too close to the spawn point.
			porcentaje=staticVars.porcentajeActual+aparicion;
			staticVars.porcentajeAutos[idAuto]=porcentaje;
			if(comparaAutos()){
				iniciaAuto();
			}
		}
		else if(muerto && enMuerte==0){
			// The death slide uses the full avanzeChoque, twice the rival's crash distance, along
			// with a spin of 180*vueltas degrees and a fade of materialT to transparent over 1.85
			// s.
			Vector3 ptoBack = staticVars.path.getPointOnPath(porcentaje-(avanzeChoque*0.35f));
			Vector3 ptoAux=staticVars.path.getPointOnPath(porcentaje);
			Vector3 ptoAux3 = staticVars.path.getPointOnPath(porcentaje+(avanzeChoque*0.35f));
			Vector3 ptoAux4 = staticVars.path.getPointOnPath(porcentaje+(avanzeChoque*0.7f));
			Vector3 ptoAux5 = staticVars.path.getPointOnPath(porcentaje+avanzeChoque);
			
			Vector3[] path = { ptoBack, ptoAux, ptoAux3,ptoAux4,ptoAux5};
		
			
			GoSpline spline = new GoSpline(path, false);
			carroseria.renderer.material=materialT;
			Go.to( auto, 1.8f,  new GoTweenConfig().positionPath(spline, false, GoLookAtType.None, null).setEaseType( GoEaseType.SineOut));
			Vector3 rotar=new Vector3(carroseriaPivote.localEulerAngles.x,180*vueltas,carroseriaPivote.localEulerAngles.z);
			Go.to( carroseriaPivote, 1.7f,  new GoTweenConfig().localRotation(rotar, true).setEaseType( GoEaseType.SineOut));
			_tween=Go.to( materialT, 1.85f, new GoTweenConfig().materialColor(new Color(1f,1f,1f,0f), "_Color", false).setEaseType( GoEaseType.SineOut));
			_tween.setOnCompleteHandler((c)=>{
				finMuerte();
			});
			sombra.renderer.enabled=false;
			if(rivalSign!=null){
				rivalSign.renderer.enabled=false;
			}
			if(luces!=null){
				luces.enabled=false;
			}
			// 1 stops this branch from starting the animation again on later frames.
			enMuerte=1;
		}
		ajustarCamara();
	}
	void cambiaCarril(string tipoLado){
		// Any other string leaves lane 0.
		int newLado=0;
		if(tipoLado=="izq"){
			newLado=carril-1;
		}
		else if(tipoLado=="der"){
			newLado=carril+1;
		}
		Vector3 lado=new Vector3(carriles[newLado],carroseriaPivote.localPosition.y,carroseriaPivote.localPosition.z);
		carril=newLado;
		// The new lane is published before the slide tween, so other cars see it at once; a slide
		// still running is destroyed first.
		staticVars.carrilAutos[idAuto]=carril;
		float time=0.8f;
		if(rival){
			time=0.45f;
		}
		if(_tweenCambio!=null){
			_tweenCambio.destroy();
		}
		_tweenCambio=Go.to( carroseriaPivote, time,  new GoTweenConfig().localPosition(lado, false).setEaseType( GoEaseType.Linear));
		enCambioCarril=false;
	}
	
	void finCambioCarril(){
		enCambioCarril=false;
	}
	void finMuerte(){
		enMuerte=2;
		elMesh.enabled=false;
		// materialT is reset to opaque after the fade so its next use starts visible.
		materialT.color=new Color(1f,1f,1f,1f);
		carroseriaPivote.localEulerAngles=rotacionIni;
		// With enMuerte at 2, trasladar swaps the material back and queues a respawn, or parks the
		// car.
		trasladar();
		Debug.Log ("fin muerte");
	}

	void ajustarCamara(){
		if(!muerto && !enChoque){
			// Turns the car toward a point slightly ahead on the path, smoothed by
			// deltaTime*factorRotacion.
			Quaternion rot = Quaternion.LookRotation(staticVars.path.getPointOnPath(porcentaje+(0.002f/factorPista))-auto.position);  
			auto.rotation = Quaternion.Slerp(auto.rotation,rot,staticVars.deltaTime*factorRotacion); 
		}
	}
	void controlarAuto(){
		float inMin=0f;
		float outMin=0f;
		float outMax=280f;
		float inMax=1f;
		
		float slope = (outMax - outMin) / (inMax - inMin);
		// Maps progress 0 to 1 onto marker x 0 to 280; progress 0.5 places it at 140.
		float output = slope * (porcentaje - inMin) + outMin;
		
		staticVars.autoMaloMC.x=output;
	}
}
