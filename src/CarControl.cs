/*
 * Drives a player car along a track once per frame: Update reads arrow keys or shared touch flags,
 * changes speed with a three-band acceleration and a brake multiplier, moves the car forward, and
 * adds to the track progress in staticVars. Steering rotates the root transform at a rate that
 * falls linearly with speed, while target angles for wheels, body and camera build up in fields
 * that tweenCar eases out a fixed step per frame. Braking above 34 toggles a drift that doubles
 * the turn rate and adds extra body yaw; crashes flagged through staticVars start camera shake,
 * sparks and a sideways push that interpolaChoque plays out. controlaCamara and finPaneo chain
 * tweens for a helicopter pan during a chase, coordinated through staticVars.persecucionFlag.
 * Start must run before Update because it computes the slopes and caches the camera's starting
 * distance.
 */
using UnityEngine;
using pumpkin.events;
using pumpkin.display;

public class CarControl : MonoBehaviour {

	/// <summary>
	/// Visual car whose local yaw tweenCar eases toward anguloCarActual; that yaw also sets camera
	/// distance and which drift emitters are on.
	/// </summary>
	public GameObject car;
	/// <summary>
	/// Body that tweenCar bobs vertically and tilts on pitch (anguloLevantadaCarActual) and roll
	/// (LevantadaActual).
	/// </summary>
	public GameObject carroseria;
	public GameObject ruedaDelanteLeft;
	public GameObject ruedaDelanteRight;
	public GameObject wheelFL;
	public GameObject wheelFR;
	/// <summary>
	/// Spun by velActual/3 degrees each frame, like wheelFL and wheelFR.
	/// </summary>
	public GameObject ruedaTrasera;
	public GameObject cameraAmbiente;
	/// <summary>
	/// Its local z is set from the car's yaw in tweenCar, and it is rolled around z for the
	/// steering lean.
	/// </summary>
	public GameObject lejaniaCamera;
	private Transform carReal;
	/// <summary>
	/// Turn rates in degrees per 60fps frame: maxDobladaNormal applies at the lowest speed and
	/// minDobladaNormal at maxVel, linearly in between via pendienteDoblada.
	/// </summary>
	public float minDobladaNormal=0.4f;
	public float maxDobladaNormal=1.2f;
	
	/// <summary>
	/// Current acceleration per 60fps frame; Update switches it among the three bands below after
	/// each speed change.
	/// </summary>
	public float aceleration=0.05f;
	/// <summary>
	/// Used below maxVel/3, acelerationMid between maxVel/3 and 2/3 maxVel, acelerationMax above;
	/// with the defaults the middle band is the slowest.
	/// </summary>
	public float acelerationMin=0.05f;
	public float acelerationMid=0.007f ;
	public float acelerationMax=0.1f;
	/// <summary>
	/// Hard cap on velActual and copied into staticVars.maxVel in Start.
	/// </summary>
	public float maxVel=90f;
	/// <summary>
	/// While drifting without braking, speed decays toward this value at
	/// desaceleracionFrenadoDerrape per frame.
	/// </summary>
	public float maxDerrapeVel=35f;
	/// <summary>
	/// Brake multiplier magnitude: braking sets frenada to -3, a loss sets it to -12.
	/// </summary>
	private float velFrenada=3f;
	
	/// <summary>
	/// Target offsets in degrees added on each key press and removed on release; tweenCar eases
	/// them in.
	/// </summary>
	private float anguloDobladaRueda=20f;
	private float anguloDobladaCar=4f;
	private float anguloLevantadaCar=2f;
	private float anguloDobladaCamera=5f;

	/// <summary>
	/// Bob amplitude; its sign flips each time TiritonActual passes it, so the body oscillates
	/// between plus and minus this value (times 5 or 8 at higher speed).
	/// </summary>
	private float movtiriton=-0.002f;

	/// <summary>
	/// True while the left key or touch is held; set on press, cleared on release.
	/// </summary>
	private bool movingLeft;
	private bool movingRight;
	/// <summary>
	/// Brake held (or forced by a win or loss); blocks a new brake press until release.
	/// </summary>
	private bool frenado;

	//soporte para la camara que se mueve hacia atras y adelante
	private float lejaniaCameraInicial;
	/// <summary>
	/// Car's local yaw at start, the zero point for the camera distance slope.
	/// </summary>
	private float angleCarInicial;
	/// <summary>
	/// Yaw at which the camera reaches its nearest point: initial yaw plus the 35 degree drift
	/// offset.
	/// </summary>
	private float maxLejaniaCar;
	/// <summary>
	/// Starts as an offset of 0.7 and Start turns it into the absolute nearest z, initial z minus
	/// 0.7.
	/// </summary>
	private float maxLejaniaCamera=0.7f;

	//velActual
	public float velActual;

	//Angulos que iran cambiando en Update para que asi la camara se mueva delicadamente
	private float anguloRuedaActual;
	private float anguloCarActual;
	private float anguloLevantadaCarActual;
	/// <summary>
	/// Target camera roll, recomputed each frame in tweenCar from steering and speed.
	/// </summary>
	private float AnguloCameraActual;
	/// <summary>
	/// Pending body roll in degrees: brake adds 3, release takes 3 away, and tweenCar drains it at
	/// tweenSpeed/3 per frame.
	/// </summary>
	private float LevantadaActual;
	private float anguloLevantadaAcelerar=3f;
	/// <summary>
	/// Running vertical offset of the bob, compared against movtiriton to choose the direction.
	/// </summary>
	private float TiritonActual;
	//particulas lluvia
	public ParticleSystem lluvia;

	//derrape
	private bool enDerrape=false;
	/// <summary>
	/// Time of the last brake above 34; a steer press within 0.5 s of it starts a drift, and 0 or a
	/// time pushed 3 s back keeps the window closed.
	/// </summary>
	private float tFreno=0f;
	/// <summary>
	/// Speed lost per 60fps frame during a drift, 21 per second.
	/// </summary>
	private float desaceleracionFrenadoDerrape=0.35f;
	/// <summary>
	/// Turn rate multiplier during a drift.
	/// </summary>
	private float multiDerrape=2f;
	/// <summary>
	/// Its local position becomes the rigidbody centre of mass in Start.
	/// </summary>
	public Transform centerOfMass;
	/// <summary>
	/// Extra body yaw in degrees added when a drift starts and removed when it ends, so each start
	/// must be matched by an end in the same direction.
	/// </summary>
	private float extraDobladaDerrape=35f;
	//audio
	CarSoundManager soundManager;
	//particulas derrape
	public ParticleSystem pLeft;
	public ParticleSystem pRight;
	public ParticleSystem pFLeft;
	public ParticleSystem pFRight;

	//choques
	private bool enChoqueBorde=false;
	
	/// <summary>
	/// Pending one-frame counter-rotation: 1 is set by moveCarRight and turns left, 2 by
	/// moveCarLeft and turns right, 0 means none.
	/// </summary>
	private int corregirGiro=0;

	//particulas
	public Transform lookParticles;

	//variables de particulas traseras
	public TrailRenderer pRuedaRight;
	public TrailRenderer pRuedaLeft;
	public TrailRenderer pRuedaFRight;
	public TrailRenderer pRuedaFLeft;

	/// <summary>
	/// Which drift particle set is on, so each set is switched only on change.
	/// </summary>
	private bool emitLeft=false;
	private bool emitRight=false;
	//variables esquivar bug derrape
	private float tiempoFinDerrape;
	//Variables de camara
	private ShakeCamera cameraShake;
	/// <summary>
	/// Set by a brake; when speed reaches zero, half the brake roll is removed once and this
	/// clears.
	/// </summary>
	private bool restAngle=false;

	//Pendientes angulos/maxVel
	private float pendienteDoblada;
	/// <summary>
	/// Camera z change per degree of car yaw; with the defaults it is -0.7/35, -0.02 per degree.
	/// </summary>
	private float pendienteLejaniaCamara;
	/// <summary>
	/// Speed multiplier: 1 accelerating, -3 braking, -1.3 after a win, -12 after a loss.
	/// </summary>
	private float frenada=1f;
	//variables para particulas de +velocidad
	private bool particulasVel=false;
	//particulas de + velocidad
	public ParticleSystem particulasVelocidad;
	public ParticleSystem particulasChoqueL;
	public ParticleSystem particulasChoqueR;
	public ParticleSystem nucleoChoqueL;
	public ParticleSystem nucleoChoqueR;
	//variables de la sirena 
	public Animation animacionSirena;
	public MeshRenderer meshSirena;
	public AudioSource sonidoSirena;
	public MeshRenderer lucesAutoDelanteras;
	/// <summary>
	/// Marker the camera looks at during a chase or pan, found by name when needed.
	/// </summary>
	private GameObject autoRival;
	private AudioSource sonidoPass;
	public UniSwfControl perdiste;
	public bool ganaste=false;
	/// <summary>
	/// Ratio of this level's track length to largoPistas[7]: for 5000 against 10000 it is 0.5, and
	/// crash progress steps divide by it.
	/// </summary>
	private float factorPista;
	public Transform helicoptero;
	protected AbstractGoTween _tween;
	/// <summary>
	/// Camera position saved before the helicopter pan so finPaneo can tween it back.
	/// </summary>
	private Vector3 cameraAmbientePos;
	/// <summary>
	/// Speed saved while a pan holds the car still; nonzero only during a pan.
	/// </summary>
	private float velAux;
	public Renderer luzFreno;
	public Renderer luzNoche;

	/// <summary>
	/// Runs early in Update, so it applies the request set by moveCar in the previous frame,
	/// turning 60 degrees per second for that one frame.
	/// </summary>
	private void corregirGiroMetodo(){

		if(corregirGiro>0){
			if(corregirGiro==1){
				transform.Rotate(0, -staticVars.deltaTime*60f,0);
			}else if(corregirGiro==2){
				transform.Rotate(0, staticVars.deltaTime*60f,0);	
			}
			// Cleared so each request turns the car for one frame only.
			corregirGiro = 0;
		}
	}
	/// <summary>
	/// Sistema para cambiar las rotaciones del carro cuando este choca con un borde o un vehiculo perseguidor.
	/// </summary>
	private void interpolaChoque(){
		// Step size this frame; velVector.x is drained into sideways movement and velVector.y into
		// yaw by this much at a time.
		float speed = staticVars.deltaTime*staticVars.velChoqueBorde;
		// Moves a full step while more than one remains: with step 0.1 and x 0.25 the car moves
		// 0.1, 0.1, then the last 0.05 in the else branch.
		if(staticVars.velVector.x>=speed){
			staticVars.carReal.Translate(speed,0f,0f);
			staticVars.velVector.x-=speed;
		}else if(staticVars.velVector.x<=-speed){
			staticVars.carReal.Translate(-speed,0f,0f);
			staticVars.velVector.x+=speed;
		}else{
			staticVars.carReal.Translate(staticVars.velVector.x,0f,0f);
			// Progress bump scaled by 1/factorPista and by deltaTime times 60, so a shorter track
			// gets a larger share per frame.
			staticVars.porcentajeActual += 0.000015f/factorPista *staticVars.deltaTime *60f/1.3f ;
			// Any leftover velVector.y is dropped here because enChoqueBorde is cleared before the
			// yaw step below.
			staticVars.velVector.x=0;
			staticVars.velVector.y=0;
			enChoqueBorde=false;
			staticVars.enChoque=false;
			// Switches off the sparks that Update turned on for the side of the crash.
			if(staticVars.lado=="izq"||staticVars.lado=="espIzq"){
				particulasChoqueL.enableEmission = false;
				nucleoChoqueL.enableEmission = false;
			}else if(staticVars.lado=="der"||staticVars.lado=="espDer"){
				particulasChoqueR.enableEmission = false;
				nucleoChoqueR.enableEmission = false;

			}
			
		}
		// Still in the push: yaw 7 degrees per unit of step until velVector.y falls below one
		// step.
		if(enChoqueBorde){
			staticVars.porcentajeActual += 0.000015f/factorPista *staticVars.deltaTime *60f/1.3f ;
			if(staticVars.velVector.y>=speed){
				staticVars.carReal.Rotate(0f,speed*7,0f);
				staticVars.velVector.y-=speed;
			}else if(staticVars.velVector.y<=-speed){
				staticVars.carReal.Rotate(0f,-speed*7,0f);
				staticVars.velVector.y+=speed;
			}

		}
	}
	void Start () {
		_tween=null;
		staticVars.carControlClase =this;
		staticVars.maxVel = maxVel;
		// Share of this track's length relative to largoPistas[7]; currentLevel is 1-based.
		factorPista = (staticVars.largoPistas[staticVars.currentLevel-1] *100f)/ staticVars.largoPistas[7] / 100f;
		//pendiente = (m) =  (Yf -Y0)/(Xf-X0)
		pendienteDoblada = (minDobladaNormal - maxDobladaNormal)/(maxVel- aceleration);
		cameraShake = cameraAmbiente.GetComponent<ShakeCamera>();

		lejaniaCameraInicial = lejaniaCamera.transform.localPosition.z;
		angleCarInicial = car.transform.localRotation.eulerAngles.y;
		maxLejaniaCamera = lejaniaCameraInicial - maxLejaniaCamera;
		maxLejaniaCar = angleCarInicial+extraDobladaDerrape;
		// Begins at minus half the acceleration roll, which tweenCar eases in during the first
		// frames.
		LevantadaActual=-anguloLevantadaAcelerar/2f;
		aceleration = acelerationMin;
		carReal=transform;
		staticVars.carReal=carReal;
		// Camera z slope: moving yaw from the start to 35 degrees off brings z from its start to
		// 0.7 nearer.
		pendienteLejaniaCamara = (maxLejaniaCamera - lejaniaCameraInicial)/(maxLejaniaCar - angleCarInicial);
		lucesAutoDelanteras.enabled = false;
		if(staticVars.currentLevel==1){
			lluvia.enableEmission= true;
		}
		// These levels turn on the headlights and night light; level 1 turns on rain.
		if(staticVars.currentLevel==2 ||staticVars.currentLevel==5||staticVars.currentLevel==6||staticVars.currentLevel==7){
			lucesAutoDelanteras.enabled = true;
			luzNoche.enabled = true;
		}
		soundManager =transform.FindChild("CarSounds").GetComponent<CarSoundManager>();
		rigidbody.centerOfMass = centerOfMass.localPosition;
	}
	/// <summary>
	/// Points the camera according to persecucionFlag: -1 snaps its yaw to the car, 0 slerps it
	/// toward the rival marker, 1 slerps it back behind the car and plays the pass sound.
	/// </summary>
	public void inicializaCamara(){
			
		//cuando staticVars.persecucionFlag sea -1 no hice la persecucion o termino el tiempo de la persecucion
		//cuando staticVars.persecucionFlag sea 0 esta persiguiendo
		//cuando staticVars.persecucionFlag sea 1 se volvio a encarrilar ganando 15 segundos y corresponsiente dinero extra
		//cuando staticVars.persecucionFlag sea 2 pasaron el tiempo sin encarrilarce o choco tiempo = 0 entonces los agarro el pinche policia

		//Primero esperamos que el carro local no tenga la perseguidora para que inicie a esperar el helicoptero
		
		if(staticVars.persecucionFlag==-1){
			cameraAmbiente.transform.rotation=Quaternion.Euler(cameraAmbiente.transform.rotation.eulerAngles.x,
			                                                   transform.rotation.eulerAngles.y,
			                                                   cameraAmbiente.transform.rotation.eulerAngles.z);
		}else if(staticVars.persecucionFlag==0){
			// Objects are looked up by name once and kept while the chase lasts.
			if(autoRival==null){
				autoRival=GameObject.Find("rivalCarLook");
			}
			if(sonidoPass==null){
				sonidoPass = GameObject.Find("pass1").GetComponent<AudioSource>();
			}
			if(helicoptero==null){
				helicoptero=GameObject.Find("helicopteroLook").GetComponent<Transform>();
			}
			Vector3 posObject = autoRival.transform.position;
			Quaternion tRot = Quaternion.LookRotation(posObject-cameraAmbiente.transform.position);
			cameraAmbiente.transform.rotation = Quaternion.Slerp(cameraAmbiente.transform.rotation,tRot,Time.deltaTime*6.0f);
			
			//rotación de camara al encarrilar
		}else if(staticVars.persecucionFlag==1){
			cameraAmbiente.transform.rotation = Quaternion.Slerp(cameraAmbiente.transform.rotation, Quaternion.Euler(cameraAmbiente.transform.rotation.eulerAngles.x,
			                                                                                         transform.rotation.eulerAngles.y,
			                                                                                         cameraAmbiente.transform.rotation.eulerAngles.z),
			                                                     Time.deltaTime*6.0f);
			staticVars.persecucionFlag=1;
			//sonido pass
			if(sonidoPass!=null){
				sonidoPass.Play();
				// Nulled so the sound plays once; it is found again only when flag 0 runs.
				sonidoPass=null;
			}
		}
		
	}
	/// <summary>
	/// Controla la camara.
	/// </summary>
	/// <param name="tipo">0: Se inicia la animacion del helicoptero y la camara vuelve a su posicion</param>
	/// <param name="tipo">1: Pone la camara tras el vehiculo</param>
	/// <param name="tipo">2: Tipo enfoquéMC: Enfoca la camara a mitad de trayecto al pasar el emplazamiento rival</param>
	/// <param name="llegada">caso de tipo 2: se requiere la posición de llegada </param>

	public void controlaCamara(int tipo,Vector3 llegada = new Vector3())
	{
		// Case 0 starts the helicopter pan on the first call, case 1 turns the camera behind the
		// car, case 2 moves the camera to llegada once and looks at the rival.
		switch (tipo) {
			case 0:
				// _tween being null means no pan is running; finPaneo(1) clears it again.
				if(_tween==null){
					autoRival=GameObject.Find("rivalCarLookCenter");
					//quitamos velocidad por seguridad;
					velAux = velActual;
					// Speed is saved and zeroed for the pan; finPaneo(1) restores it.
					velActual = 0f;
					// With speed already zero this applies only the downward nudge that Update
					// also applies.
					transform.Translate(0,-staticVars.deltaTime/3f, velActual*staticVars.deltaTime/1.3f);
					
					Debug.Log("LLAMO A LA ANIM PO!!");
					cameraAmbientePos = cameraAmbiente.transform.position;
					// Slows the whole game to a fifth while the camera flies to the helicopter;
					// finPaneo restores 1.
					Time.timeScale = 0.2f;
					_tween = Go.to(cameraAmbiente.transform,1f, new GoTweenConfig()
					               .position(helicoptero.position, false)
					               .setEaseType(GoEaseType.SineOut));
					_tween.setOnCompleteHandler(c => { finPaneo(0); } );
				}
				// Every call eases camera rotation toward the marker's rotation at six times
				// deltaTime.
				cameraAmbiente.transform.rotation = Quaternion.Slerp(cameraAmbiente.transform.rotation, Quaternion.Euler(autoRival.transform.rotation.eulerAngles.x,
			                                                                                             autoRival.transform.rotation.eulerAngles.y,
			                                                                                             autoRival.transform.rotation.eulerAngles.z),
			                                                     Time.deltaTime*6.0f);
				break;
			case 1:
				cameraAmbiente.transform.rotation = Quaternion.Slerp(cameraAmbiente.transform.rotation, Quaternion.Euler(cameraAmbiente.transform.rotation.eulerAngles.x,
				                                                                                         transform.rotation.eulerAngles.y,
				                                                                                         cameraAmbiente.transform.rotation.eulerAngles.z),
				                                                     Time.deltaTime*6.0f);
				break;
			case 2: 
				if(_tween==null){
				// Case 2 sets no completion handler, so _tween stays set and the move starts only
				// once.
				staticVars.persecucionFlag = -2;
				autoRival=GameObject.Find("rivalCarLookCenter");
				Debug.Log("Q PASAAAAAAAAAAAAAAAAAAAA "+ staticVars.hitMC);
				_tween = Go.to(cameraAmbiente.transform,1f, new GoTweenConfig()
				               .position(llegada, false)
				               .setEaseType(GoEaseType.SineOut));
				Debug.Log("ENTRO AQUUI PO!!! ");
				}
				Vector3 posObject2 = autoRival.transform.position;
				Quaternion tRot2 = Quaternion.LookRotation(posObject2-cameraAmbiente.transform.position);
				cameraAmbiente.transform.rotation = Quaternion.Slerp(cameraAmbiente.transform.rotation,tRot2,Time.deltaTime*6.0f);
				break;
		}
		// During a pan velAux holds the saved speed, so the car is kept at zero on each call.
		if(velAux !=0f){
			velActual = 0f;
		}
	}
	//Cuando termine la animacion del mensaje.
	private void finMsgMC(CEvent e){
		// Runs on the "fin" frame of the message clip and removes it from the 2D stage.
		staticVars.hitMC.stop();
		staticVars.stage2D.removeChild(staticVars.hitMC);
	}
	//Cuando este termine de ver el paneo del helicoptero tiene que iniciar otra animación para regresar la camara a su posicion
	private void finPaneo(int tipo){
		// Step 0 follows the fly-out: restore time, tween the camera back in 0.6 s, then step 1
		// restores speed, clears _tween and shows the hit message.
		Time.timeScale=1f;
		staticVars.persecucionFlag = 0;
		switch (tipo) {
		case 0:
			_tween = Go.to(cameraAmbiente.transform,0.6f, new GoTweenConfig()
			               .position(cameraAmbientePos, false)
			               .setEaseType(GoEaseType.SineIn));
			_tween.setOnCompleteHandler(c => { finPaneo(1); } );
			break;
		case 1:
			staticVars.persecucionFlag = 2;
			velActual = velAux;
			velAux = 0f;
			_tween=null;
			staticVars.stage2D.addChild(staticVars.hitMC);
			staticVars.hitMC.gotoAndPlay(2);
			staticVars.hitMC.addFrameScript("fin",finMsgMC);
			staticVars.energiaMC.gotoAndPlay(2);
			break;
		}
		
	}

	//particulas
	void lookParticlesFunc(){
		// Points all four drift emitters at the same target every frame so their spray follows the
		// car.
		pFLeft.transform.LookAt	(lookParticles);
		pFRight.transform.LookAt(lookParticles);
		pLeft.transform.LookAt(lookParticles);
		pRight.transform.LookAt(lookParticles);
	}
	/// <summary>
	/// Does the same as releasing the brake in Update, without turning off the brake light.
	/// </summary>
	public void GanaTiempo(){
		//tap frenando siguiendo camara
		staticVars.touchFrenoDer = 0;
		staticVars.touchFrenoIzq = 0;
		frenada = 1f;
		LevantadaActual-=anguloLevantadaAcelerar;
		restAngle=false;
		frenado = false;
		if(velActual == 0f){
			LevantadaActual+=anguloLevantadaAcelerar/2f;
		}
	}
	void Update (){
		// A loss brakes once at four times normal brake strength; frenado keeps the roll from
		// being added again.
		if(perdiste.lose&&!frenado){
			frenada = -velFrenada*4f;
			LevantadaActual+=anguloLevantadaAcelerar;
			restAngle=true;
			frenado = true;
		}
		// A win brakes gently; it runs every frame but adds the roll only once.
		if(ganaste){
			perdiste.win = true;
			frenada = -1.3f;
			if(!frenado){	
			LevantadaActual+=anguloLevantadaAcelerar;
			restAngle=true;
			frenado = true;
			}
			perdiste.changeHud("BUSTED!");
			staticVars.showWorldMap = true;

		}
		// Smoothed frame time shared through staticVars; all movement below scales by it.
		staticVars.deltaTime = Time.smoothDeltaTime;
		if(!particulasVel && velActual >= 68f){
			particulasVelocidad.enableEmission = true;
			particulasVel = true;
		}else if(particulasVel && velActual < 68f){
			particulasVelocidad.enableEmission =false;
			particulasVel = false;

		}
		lookParticlesFunc();
		corregirGiroMetodo();
		// Type 7 crash: speed is taken from staticVars.velocidadAuto every frame instead of being
		// computed here.
		if(staticVars.tipoChoque==7){
			velActual=staticVars.velocidadAuto;
		}
		if(staticVars.inicioCarrera){
			velActual = 25f;
		}
		// cambiarVelocidad is a one-shot crash signal; without it this frame's speed is published,
		// with it the published speed is taken as the post-crash speed.
		if(!staticVars.cambiarVelocidad){
			staticVars.velocidadAuto = velActual;
		}
		else{
			staticVars.cambiarVelocidad = false;
			soundManager.PlayCrash();
			if(staticVars.lado=="der"||staticVars.lado=="espDer"){
				particulasChoqueR.enableEmission = true;
				nucleoChoqueR.enableEmission = true;
			}else if(staticVars.lado == "izq"||staticVars.lado=="espIzq"){
				particulasChoqueL.enableEmission = true;
				nucleoChoqueL.enableEmission = true;
				
			}
			// Shake strength grows with tipoChoque from 1 to 6. A crash during an active shake
			// gets no new shake; a type 6 crash still turns into type 7.
			if(!cameraShake.Shaking){
			switch(staticVars.tipoChoque){
				case 1: 
					cameraShake.DoShake(0.06f);
					break;
				case 2: 
					cameraShake.DoShake(0.2f);
					break;
				case 3:		
					cameraShake.DoShake(0.3f);
					break;
				case 4:			
					cameraShake.DoShake(0.45f);
					break;
				case 5: 
					cameraShake.DoShake(0.45f);
					break;
				case 6:			
					cameraShake.DoShake(0.5f);
					staticVars.carControlClase = this;
					staticVars.tipoChoque=7;
					break;
				}
			}else if(staticVars.tipoChoque==6){
				staticVars.tipoChoque=7;
			}

			velActual = staticVars.velocidadAuto;
			// Types 1 to 5 start the sideways push in interpolaChoque; heavier types do not.
			if(staticVars.tipoChoque<6){
				enChoqueBorde=true;
				staticVars.enChoque=true;
				
			}
			// A crash ends any drift and removes the extra yaw added for the held direction.
			if(enDerrape){
				tFreno=0f;
				enDerrape = false;
				tiempoFinDerrape = Time.time;
				staticVars.enDerrape=false;
				if(movingLeft){
					anguloCarActual+=extraDobladaDerrape;
				}
				if(movingRight){
					anguloCarActual-=extraDobladaDerrape;
				}
				soundManager.StopSkid();
			}		
		}
		if(staticVars.autoFrenoEnSeco){
			velActual = 0;
			if(staticVars.winFlag){
				ganaste = true;
			}
		}
		// During the push, and for crash types 6 and up, speed is neither integrated nor clamped
		// this frame.
		if(enChoqueBorde){
			interpolaChoque();
		}else if(staticVars.tipoChoque<6){
			if(staticVars.lado=="izq"){
				particulasChoqueL.enableEmission = false;
				nucleoChoqueL.enableEmission = false;
			}else if(staticVars.lado=="der"){
				particulasChoqueR.enableEmission = false;
				nucleoChoqueR.enableEmission = false;
				
			}
		// Drifting without a brake sheds speed until it is at maxDerrapeVel; acceleration is
		// skipped.
		if(enDerrape && !frenado && velActual>maxDerrapeVel){
			velActual-= desaceleracionFrenadoDerrape*staticVars.deltaTime*60f;
			staticVars.velocidadAuto = velActual;
		}else{
			// On mobile the car always accelerates by frenada; on PC it accelerates only with Up
			// or X and coasts down by the same amount otherwise.
			if(!staticVars.pcVersion){
				//En celulares
				velActual+= aceleration*staticVars.deltaTime*60f*frenada;
			}else{
				//codigo en pc
				//Si no esta frenado
				if(!frenado){
					if(Input.GetKey(KeyCode.UpArrow)||Input.GetKey(KeyCode.X)){
						velActual+= aceleration*staticVars.deltaTime*60f*frenada;
					}else{
						if(velActual>0f){
							velActual-= aceleration*staticVars.deltaTime*60f*frenada;
						}else{
							velActual=0f;
						}
					}
				}else{
					// frenada is negative here, so speed drops by three times the acceleration: at
					// 70 with 0.1 that is 0.3 per 60fps frame, 18 per second.
					if(velActual>0f){
						velActual+= aceleration*staticVars.deltaTime*60f*frenada;
					}else{
						velActual=0f;
					}
				}
			}//Fin codigo en PC
			// Picks the band for the next frame; with maxVel 90 that is Max above 60, Mid above
			// 30, Min otherwise.
			if(velActual>maxVel*2f/3f){
				aceleration = acelerationMax;
			}else if(velActual>maxVel/3f){
				aceleration = acelerationMid;
			}else{
				aceleration = acelerationMin;
			}
				staticVars.velocidadAuto = velActual;
			}
			// Clamps to 0 to maxVel and republishes.
			if(velActual>maxVel){
				velActual = maxVel;
				staticVars.velocidadAuto = velActual;
			}else if(velActual<0f){
				velActual=0f;
				staticVars.velocidadAuto = velActual;
			}
			
			
		}
	
		// Moves forward velActual/1.3 units per second and down deltaTime/3.
		transform.Translate(0,-staticVars.deltaTime/3f, velActual*staticVars.deltaTime/1.3f);
		// Progress is the track fraction covered: distance this frame divided by this level's
		// length.
		staticVars.porcentajeActual += velActual*staticVars.deltaTime/1.3f/staticVars.largoPistas[staticVars.currentLevel-1];
		// Camera follows position at the start or while steering is allowed, and yaw too while
		// steering is allowed.
		if((staticVars.enInicio ||staticVars.persecucionFlag>=staticVars.conduccionVal)){
			cameraAmbiente.transform.position = transform.position;
		}
		//El carro no choco con helicoptero
		if(staticVars.persecucionFlag>=staticVars.conduccionVal){ //Determinar con cual camara va estar en derrape
			cameraAmbiente.transform.rotation=Quaternion.Euler(cameraAmbiente.transform.rotation.eulerAngles.x,
			                                                   transform.rotation.eulerAngles.y,
			                                                   cameraAmbiente.transform.rotation.eulerAngles.z);
		}
		ruedaTrasera.transform.Rotate(velActual/3f,0,0);
		wheelFL.transform.Rotate(velActual/3f,0,0);
		wheelFR.transform.Rotate(velActual/3f,0,0);
		//Left
		
		if(!movingLeft&& staticVars.persecucionFlag>=staticVars.conduccionVal ){
			if(Input.GetKeyDown(KeyCode.LeftArrow)||staticVars.touchIzq == 1){
				staticVars.touchIzq = 2;
				anguloRuedaActual-=anguloDobladaRueda;
				anguloCarActual-=anguloDobladaCar;
				anguloLevantadaCarActual+=anguloLevantadaCar;
				movingLeft=true;
				// Starts a drift if one is running or a fast brake came within the last 0.5 s.
				if(enDerrape || (Time.time-tFreno)<0.5){
					if(!enDerrape){
						soundManager.PlaySkid();
						enDerrape = true;
						staticVars.enDerrape = true;
					}
					anguloCarActual-=extraDobladaDerrape;
				}
				
			}
		}
		//Right
		if(!movingRight&& staticVars.persecucionFlag>=staticVars.conduccionVal ){
			if(Input.GetKeyDown(KeyCode.RightArrow)||staticVars.touchDer == 1){
				staticVars.touchDer = 2;
				anguloRuedaActual+=anguloDobladaRueda;
				anguloCarActual+=anguloDobladaCar;
				anguloLevantadaCarActual-=anguloLevantadaCar;
				movingRight=true;
				if(enDerrape || (Time.time-tFreno)<0.5 ){
					if(!enDerrape){
						soundManager.PlaySkid();
						enDerrape = true;
						staticVars.enDerrape = true;
					}
					anguloCarActual+=extraDobladaDerrape;
				}
			}
		}
		if(!frenado){
			
			// Brake press from keys or either touch flag; touch flags move to 2 like steering.
			if(Input.GetKeyDown(KeyCode.Space)||Input.GetKeyDown(KeyCode.DownArrow)||Input.GetKeyDown(KeyCode.Z)||staticVars.touchFrenoDer == 1||staticVars.touchFrenoIzq == 1){
				if(!luzFreno.renderer.enabled){
					luzFreno.renderer.enabled = true;
					Debug.Log("la prtendi po!!");
				}
				staticVars.touchFrenoIzq = 2;
				staticVars.touchFrenoDer = 2;
				frenada = -velFrenada;
				LevantadaActual+=anguloLevantadaAcelerar;
				restAngle=true;
				frenado = true;

				// Only above 34 does braking toggle the drift.
				if(velActual>34f){
					tFreno=Time.time;
					if(enDerrape){
						// When a drift is on, tFreno is moved 3 s back so the 0.5 s steer window
						// cannot restart it.
						tFreno -=3f;
					}
					enDerrape =! enDerrape;
					staticVars.enDerrape = enDerrape;
					//Simulacion de derrape
					if(enDerrape && (movingLeft||movingRight)){
						//sonido
						soundManager.PlaySkid();
						if(movingLeft){
							anguloCarActual-=extraDobladaDerrape;
						}
						if(movingRight){
							anguloCarActual+=extraDobladaDerrape;
						}
					}else{
						enDerrape = false;
						staticVars.enDerrape = false;//no hace nada por ahora
						// Backdated 0.4 s so the 0.05 s particle grace in tweenCar has already
						// passed.
						tiempoFinDerrape = Time.time-0.4f;
						soundManager.StopSkid();
						if(movingLeft){
							anguloCarActual+=extraDobladaDerrape;
						}
						if(movingRight){
							anguloCarActual-=extraDobladaDerrape;
						}
					}
					//Fin Simulacion de derrape
				}
			}
		}
		if(movingLeft){
			// Release undoes exactly what the press added, including the drift yaw if a drift is
			// running.
			if(Input.GetKeyUp(KeyCode.LeftArrow)||staticVars.touchIzq == 3){
				staticVars.touchIzq = 0;
				anguloRuedaActual+=anguloDobladaRueda;
				anguloCarActual+=anguloDobladaCar;
				anguloLevantadaCarActual-=anguloLevantadaCar;
				movingLeft=false;
				if(enDerrape){
					anguloCarActual+=extraDobladaDerrape;
				}
			}
		}
		if(movingRight){
			if(Input.GetKeyUp(KeyCode.RightArrow)||staticVars.touchDer == 3){
				staticVars.touchDer = 0;
				anguloRuedaActual-=anguloDobladaRueda;
				anguloCarActual-=anguloDobladaCar;
				anguloLevantadaCarActual+=anguloLevantadaCar;
				movingRight=false;
				if(enDerrape){
					anguloCarActual-=extraDobladaDerrape;
				}
			}
		}
		if(frenado){
			if(Input.GetKeyUp(KeyCode.Space)||Input.GetKeyUp(KeyCode.DownArrow)||Input.GetKeyUp(KeyCode.Z)||staticVars.touchFrenoDer == 3||staticVars.touchFrenoIzq == 3){
				if(luzFreno.renderer.enabled){
					luzFreno.renderer.enabled = false;
				}
				staticVars.touchFrenoDer = 0;
				staticVars.touchFrenoIzq = 0;
				frenada = 1f;
				LevantadaActual-=anguloLevantadaAcelerar;
				restAngle=false;
				frenado = false;
				if(velActual == 0f){
					LevantadaActual+=anguloLevantadaAcelerar/2f;
				}
			}
		}

		// Car stopped after braking: half the brake roll is removed once.
		if(velActual==0 && restAngle){
			restAngle=false;
			LevantadaActual-=anguloLevantadaAcelerar/2f;
		}
		
		if(movingLeft){
			moveCarLeft();
		}
		if(movingRight){
			moveCarRight();
		}
		if(enDerrape){
			// A drift ends when the yaw target is within 4 degrees and neither or both directions
			// are held, or when speed falls below 34.
			if(((anguloCarActual<=anguloDobladaCar && anguloCarActual>=-anguloDobladaCar)&&((!movingLeft &&!movingRight)||(movingLeft&&movingRight)))||velActual<34){
				tFreno=0f;
				enDerrape = false;
				tiempoFinDerrape = Time.time;
				staticVars.enDerrape=false;//no hace nada por ahora
				if(movingLeft){
					anguloCarActual+=extraDobladaDerrape;
				}
				if(movingRight){
					anguloCarActual-=extraDobladaDerrape;
				}
				soundManager.StopSkid();
			}
		}
		// Runs after all targets for this frame are set.
		tweenCar();

		// Disabling the component stops Update, which ends the race for this car.
		if(velActual==0f && perdiste.lose){
			//aqui se muestra el hud de perdiste
			Debug.Log("PERDISTE REAL");
			perdiste.changeHud("GAME OVER");
			staticVars.showWorldMap = false;
			this.enabled=false;
		}
		if(velActual==0f && ganaste){
			Debug.Log("GANASTE");
			this.enabled=false;
			
		}
	}
	
	//Gira el carro hacia la izquierda segun la velocidad actual
	void moveCarLeft(){
		// sinGiro 0 turns normally, 2 requests a one-frame counter-turn, any other value leaves
		// the car unturned.
		if(staticVars.sinGiro == 0){
			float dobladaActual = 0;
			if(velActual>aceleration){
			/*sería finalmente y=mx+b si queremos una recta que nos retorne el angulo de doblada entre el angullo minimo y maximo
			y = y0 + (y1-y0/X1-X0)*(X-X0) donde X es el valor actual y el valor que nos retornaría es dobladaActual estos valores son absolutos
			tenemos el vector ejeX = (Xo,X1) y el vector ejeY = (Y0,Y1) */

				dobladaActual = (pendienteDoblada * (velActual-aceleration) + maxDobladaNormal)*60f;
				
			}
			if(!enDerrape){
				transform.Rotate(0,-dobladaActual * staticVars.deltaTime,
				                 0);
			}else{
				transform.Rotate(0,-dobladaActual * multiDerrape * staticVars.deltaTime,
				                 0);
			}
				
		}else if(staticVars.sinGiro ==2){
			corregirGiro = 2;
		}


	}
	//Gira el carro hacia la derecha segun la velocidad actual
	void moveCarRight(){
		if(staticVars.sinGiro == 0){
			float dobladaActual = 0;
			if(velActual>aceleration){
				
				dobladaActual = (pendienteDoblada * (velActual-aceleration) + maxDobladaNormal)*60f;
			}
			if(!enDerrape){
				transform.Rotate(0,dobladaActual*staticVars.deltaTime,
				                 0);
			}else{
				transform.Rotate(0,dobladaActual*multiDerrape*staticVars.deltaTime,
				                 0);
			}
		}else if(staticVars.sinGiro ==1){
		  // Mirror of moveCarLeft: here 1 requests the counter-turn.
		  corregirGiro = 1;
		}
	}

	//Mueve todo el carro verticalmente y mueve la camara hacia los lados y arriba y abajo
	void tweenCar(){
		// Base easing rate of 20 degrees per second; tweenSpeed2 scales it by speed and equals it
		// at 50.
		float tweenSpeed = staticVars.deltaTime * 20f;
		float tweenSpeed2 =staticVars.deltaTime *20f* velActual/50f;

		//Calculo lineal para ajustar la cercania de la camara usando el angulo del carro
		float porcentajeLejaniaCamera = pendienteLejaniaCamara*(car.transform.localRotation.eulerAngles.y-angleCarInicial)+
									lejaniaCameraInicial;
		// Mirrors values above the start so yaw in either direction brings the camera nearer: 17.5
		// degrees off gives start minus 0.35.
		if(porcentajeLejaniaCamera>lejaniaCameraInicial){
			porcentajeLejaniaCamera = lejaniaCameraInicial*2f-porcentajeLejaniaCamera;
		}
		lejaniaCamera.transform.localPosition = new Vector3(lejaniaCamera.transform.localPosition.x,
		                                                    lejaniaCamera.transform.localPosition.y,
		                                                    porcentajeLejaniaCamera);
		// Three bob bands: stopped or braking steps tweenSpeed/100 within 0.002, below half maxVel
		// tweenSpeed2/20 within 0.01, above that tweenSpeed2/200 within 0.016.
		if(velActual==0||frenado){
			//tirititon al detenerse
			if(TiritonActual<=movtiriton){
				carroseria.transform.localPosition=new Vector3(carroseria.transform.localPosition.x,
				                                               carroseria.transform.localPosition.y+tweenSpeed/100f,carroseria.transform.localPosition.z);
				TiritonActual+=tweenSpeed/100f;
				// Passing the bound flips its sign, so the next frame moves the other way.
				if(TiritonActual>movtiriton){
					movtiriton=-movtiriton;
				}
			}else if(TiritonActual >=movtiriton){
				carroseria.transform.localPosition=new Vector3(carroseria.transform.localPosition.x,
				                                               carroseria.transform.localPosition.y-tweenSpeed/100f,carroseria.transform.localPosition.z);
				TiritonActual-=tweenSpeed/100f;
				if(TiritonActual<movtiriton){
					movtiriton=-movtiriton;
				}
			}
	
	
		}else if(velActual < maxVel/2f){
			if(TiritonActual<=movtiriton*5f){
				carroseria.transform.localPosition=new Vector3(carroseria.transform.localPosition.x,
				                                               carroseria.transform.localPosition.y+tweenSpeed2/20f,carroseria.transform.localPosition.z);
				TiritonActual+=tweenSpeed2/20f;
				if(TiritonActual>movtiriton*5f){
					movtiriton=-movtiriton;
				}
			}else if(TiritonActual >=movtiriton*5f){
				carroseria.transform.localPosition=new Vector3(carroseria.transform.localPosition.x,
				                                               carroseria.transform.localPosition.y-tweenSpeed2/20f,carroseria.transform.localPosition.z);
				TiritonActual-=tweenSpeed2/20f;
				if(TiritonActual<movtiriton*5f){
					movtiriton=-movtiriton;
				}
			}
		}else{
			if(TiritonActual<=movtiriton*8f){
				carroseria.transform.localPosition=new Vector3(carroseria.transform.localPosition.x,
				                                               carroseria.transform.localPosition.y+tweenSpeed2/200f,carroseria.transform.localPosition.z);
				TiritonActual+=tweenSpeed2/200f;
				if(TiritonActual>movtiriton*8f){
					movtiriton=-movtiriton;
				}
			}else if(TiritonActual >=movtiriton*8f){
				carroseria.transform.localPosition=new Vector3(carroseria.transform.localPosition.x,
				                                               carroseria.transform.localPosition.y-tweenSpeed2/200f,carroseria.transform.localPosition.z);
				TiritonActual-=tweenSpeed2/200f;
				if(TiritonActual<movtiriton*8f){
					movtiriton=-movtiriton;
				}
			}
		}
		
		// Front wheels steer at 80 degrees per second; less than one step is kept as residue.
		if(anguloRuedaActual>=tweenSpeed*4){
			ruedaDelanteLeft.transform.Rotate(0,0,tweenSpeed*4);
			ruedaDelanteRight.transform.Rotate(0,0,tweenSpeed*4);
			anguloRuedaActual-=tweenSpeed*4;
		}else if(anguloRuedaActual<=-tweenSpeed*4){
			ruedaDelanteLeft.transform.Rotate(0,0,-tweenSpeed*4);
			ruedaDelanteRight.transform.Rotate(0,0,-tweenSpeed*4);
			anguloRuedaActual+=tweenSpeed*4;
		}
		
		// Normal yaw easing scales with speed; during a crash push it uses the speed-independent
		// rate.
		if(!enChoqueBorde){
			if(anguloCarActual>=tweenSpeed2){
				car.transform.Rotate(0,tweenSpeed2,0);
				anguloCarActual-=tweenSpeed2;
			}else if(anguloCarActual<=-tweenSpeed2){
				car.transform.Rotate(0,-tweenSpeed2,0);
				anguloCarActual+=tweenSpeed2;
			}
			// More than 8 degrees still pending, as after a drift start, gets an extra fourfold
			// step.
			if(anguloCarActual>anguloDobladaCar*2f || anguloCarActual<-anguloDobladaCar*2f){
				if(anguloCarActual>=tweenSpeed2*4){
					car.transform.Rotate(0,tweenSpeed2*4,0);
					anguloCarActual-=tweenSpeed2*4;
				}else if(anguloCarActual<=-tweenSpeed2*4){
					car.transform.Rotate(0,-tweenSpeed2*4,0);
					anguloCarActual+=tweenSpeed2*4;
				}
			}
		}else {
			
			if(anguloCarActual>=tweenSpeed){
				car.transform.Rotate(0,tweenSpeed,0);
				anguloCarActual-=tweenSpeed;
			}else if(anguloCarActual<=-tweenSpeed){
				car.transform.Rotate(0,-tweenSpeed,0);
				anguloCarActual+=tweenSpeed;
			}
			if(anguloCarActual>anguloDobladaCar*2f || anguloCarActual<-anguloDobladaCar*2f){
				if(anguloCarActual>=tweenSpeed*4){
					car.transform.Rotate(0,tweenSpeed*4,0);
					anguloCarActual-=tweenSpeed*4;
				}else if(anguloCarActual<=-tweenSpeed*4){
					car.transform.Rotate(0,-tweenSpeed*4,0);
					anguloCarActual+=tweenSpeed*4;
				}
			}
		}
		// Drift particles switch on when yaw leaves the 82 to 98 band with the default 4 degree
		// turn and speed is above 2.
		if(!emitLeft && car.transform.localRotation.eulerAngles.y<90f-anguloDobladaCar*2f && velActual>2f){
			emitRight = false;
			emitLeft = true;
			pFLeft.enableEmission = true;
			pFRight.enableEmission = false;
			pLeft.enableEmission = true;
			pRight.enableEmission = true;
			pRuedaFRight.enabled = true;
			pRuedaFLeft.enabled = true;
			pRuedaLeft.enabled = true;
			pRuedaRight.enabled = true;
		
		}else if(!emitRight && car.transform.localRotation.eulerAngles.y>90f+anguloDobladaCar*2f && velActual>2f){
			emitLeft = false;
			emitRight = true;
			pFLeft.enableEmission = false;
			pFRight.enableEmission = true;
			pRight.enableEmission = true;
			pLeft.enableEmission = true;
			pRuedaFLeft.enabled = true;
			pRuedaFRight.enabled = true;
			pRuedaLeft.enabled = true;
			pRuedaRight.enabled = true;
		}else if(!enDerrape && (Time.time - tiempoFinDerrape >0.05)){
			emitLeft = false;
			emitRight = false;
			pFLeft.enableEmission = false;
			pFRight.enableEmission = false;
			pLeft.enableEmission = false;
			pRight.enableEmission = false;
			pRuedaFLeft.enabled = false;
			pRuedaFRight.enabled = false;
			pRuedaLeft.enabled = false;
			pRuedaRight.enabled = false;
		}else{
			// Still drifting but back inside the band: only the front emitters stop.
			if(car.transform.localRotation.eulerAngles.y>90f-anguloDobladaCar*2f && velActual>2f && !emitRight){
				if(car.transform.localRotation.eulerAngles.y<90f+anguloDobladaCar*2f){
					emitLeft = false;
					emitRight = false;
					pFLeft.enableEmission = false;
					pFRight.enableEmission = false;
				}
			}
		}
		// Eases pitch at the speed-scaled rate and roll at a third of the base rate.
		if(anguloLevantadaCarActual>=tweenSpeed2){
			carroseria.transform.Rotate(tweenSpeed2,0,0);
			anguloLevantadaCarActual-=tweenSpeed2;
		}else if(anguloLevantadaCarActual<=-tweenSpeed2){
			carroseria.transform.Rotate(-tweenSpeed2,0,0);
			anguloLevantadaCarActual+=tweenSpeed2;
		}

		if(LevantadaActual>=tweenSpeed/3f){
			carroseria.transform.Rotate(0,0,tweenSpeed/3f);
			LevantadaActual-=tweenSpeed/3f;
		}else if(LevantadaActual<=-tweenSpeed/3f){
			carroseria.transform.Rotate(0,0,-tweenSpeed/3f);
			LevantadaActual+=tweenSpeed/3f;
		}//Movimiento de camara para ilusion del usuario;

		// Lean is up to 5 degrees, scaled by speed over maxVel; holding both directions gives
		// none.
		if(movingLeft && !movingRight){
			AnguloCameraActual = anguloDobladaCamera * velActual / maxVel;
		}else if(!movingLeft && movingRight){
			AnguloCameraActual = -anguloDobladaCamera * velActual / maxVel;
		}else{
			AnguloCameraActual = 0f;
		}
		float anguloActLejania = lejaniaCamera.transform.rotation.eulerAngles.z;
		// Adding 250 and taking mod 360 puts target and current on one side of the wrap: -5 gives
		// 245 and a current 355 also gives 245.
		AnguloCameraActual+=250f;
		AnguloCameraActual = AnguloCameraActual%360f;
		anguloActLejania+=250f;
		anguloActLejania = anguloActLejania%360f;
		// Rolls 10 degrees per second and stops within half a step of the target.
		if(AnguloCameraActual> anguloActLejania + tweenSpeed/2f){
			lejaniaCamera.transform.Rotate(0,0,tweenSpeed/2f);
		}else if(AnguloCameraActual< anguloActLejania - tweenSpeed/2f){
			lejaniaCamera.transform.Rotate(0,0,-tweenSpeed/2f);
		}
	}
}
