using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Mundo_Juego : MonoBehaviour {

	public static Mundo_Juego instance;
	public static GameObject home; //Casa(inicial) de las hormigas
	public bool salir; //para saber si hay que salir del nivel
	public bool salida_internet; //para controlar los mensajes de salida por falta de internet
	public bool nivel_pasado; //para retomar el nivel apasado

	//Canvas Conf, MSG, Mision y Opciones
	public GameObject CanvasConf; //Canvas de configuracion
	public GameObject CanvasMision; //Canvas de Misiones (objetivos e instrucciones)
	public GameObject oQueen;
	public GameObject oExclusion; //zona de exclusion donde se elimina la comida (numfood=0) debe estar dentro de la zona verde
	public GameObject CanvasGeneral; //Canvas principal
	public GameObject CanvasMsg; //Canvas con los mensajes de alerta
	public GameObject CanvasHormi; //Canvas con el control del hormiguero
	public GameObject CanvasOpcion; //Canvas con las opciones :seguir jugando o ir al nivel siguiente
	public GameObject cursor; //flecha de destino

	//variables de creacion de hormigas
	public static byte iniant = 3; //inicio en segundos para la primera
	public static byte antrespawn = 10; //intervalo de creacion de hormigas en segundos
	public static byte cont_mata_hormiga = 10; //segundos sin comida hasta que muere una hormiga

	//Variables globales de las hormigas
	public float vel_hormiga = 1.5f; //velocidad de movimiento de las hormigas
	public byte carga_hormiga = 3; // carga de las hormigas
	private static int numants = 0;
	public int mulmaxants= 1; //multiplicador de hormigas

	//Variables globales de los recursos (comida, material y hormigueo)
	public int numanthill = 0; //niveles de hormiguero comprados  0=no hay 1..2=1 hormiguero, 2..3=2 hormigueros, ...
	public int maxanthill = 5; //maximo de formigueros
	public byte numnivfood = 0;//niveles de almacen de comida comprados 1,2,3,4
	public int nummat;//cantidad de materiales en el hormiguero
	public int maxmat;//max acumulable
	public byte numnivmat;//nivel de almacenamiento de materiales
	public byte speed_level;//nivel de velocidad: 1..6
	public byte cargo_level;//nivel de carga: 1..8
	public int numfood;//cantidad de comida en el hormiguero
	public int maxfood;// max acumulable
	private static UnityEngine.GameObject arac; //objeto araña
	private GameObject[] hormigas;
	private static GameObject hormiga_orig; //objeto donde se ha guardado el original de hormiga
	private static GameObject gusac; //objeto donde se ha guardado el original de gusano
	private static int numgusac;
	private static GameObject rino; //original de rino
	private static GameObject oAnthillbutton; //para mostrar el boton de info del hormiguero
	private static GameObject Luz;
	private static bool cinematic;
	private static AudioClip sambiente, sconseguido, sini, smaybe;
	private static byte inifrio = 30;//tiempo en segundos inicial para iniciar matar hormisgas :invierno
	private static byte cadafrio = 30; //intervalo de inicio en que mata hormigas :al bajar pone mas frio
	private static byte muertas_frio = 0; //tras 3 muertas se baja frio el nivel del intervalo de muerte
	//generar hormiga
	private GameObject newhormi;
	private static int numarac;
	private static int maxarac;
	private static int maxants;
	private static Terrain terreno;
	private static Vector3 randompos;

	private GameObject gAnts;
	private GameObject gAnthill, gFood, gMat;
	public string objetivos; //el objetivo a cumplir para pasar de nivel
	private string msgover; //mensaje en canvas
	private string msgooverok; //mensaje cuando se ha conseguido
	private static float tiempo_texto; //para los mensajes
	private static bool texto_inicio;
	private static bool texto_fin;
	private static int resta_t;
	private static byte coste;
	private static GameObject panelatk, panelnoatk;
	private GameObject firstarac, firstgusac, firstrino, firstmarisopla, marisopla;
	private static Quaternion atkbutrot;
	private static byte costmin;
	private GUIStyle stilo_obj;
	private float timer;
	private static int conta_neg;
	private static bool comida_baja_msg; //para el mensaje cuando la comida baja de 10
	//variables temporales para controlar el gusano
	private static Vector3 tamte;
	//camaras
	private GameObject cinematic_cam;
	private GameObject camara2d;
	private GameObject camara3d;

	/// <summary>
	/// Runs once per level scene. Each enemy and ant template found in the scene is deactivated and
	/// a live copy is spawned from it, so the original stays available for later cloning.
	/// </summary>
	private void Start () {

		if (Simpant.instance.sonido == true) {
			Terrain.activeTerrain.GetComponent<AudioListener> ().enabled = true;
		} else {
			Terrain.activeTerrain.GetComponent<AudioListener> ().enabled = false;
		}
		//multiplicador hormigas
		if (PlayerPrefs.HasKey ("maxants")) {
			mulmaxants = PlayerPrefs.GetInt ("maxants", mulmaxants);
		} else {
			mulmaxants = 1;
		}
		Debug.Log("mulmaxants: "+mulmaxants);
		salir = false;
		salida_internet = false;
		nivel_pasado = false;
		conta_neg =0;
		// numants is static, so it is reset here. Otherwise a count from the previous scene load
		// would carry over until the first Update recounts it.
		numants = 0;
		sambiente = (AudioClip)Resources.Load ("sunny day");
		sconseguido = (AudioClip)Resources.Load ("conseguido");
		sini = (AudioClip)Resources.Load ("bien");
		smaybe = (AudioClip)Resources.Load ("maybe_retail");

		oAnthillbutton = GameObject.Find ("Anthillbutton");//menu hormiguero
		oAnthillbutton.SetActive (false);
		Luz = GameObject.Find ("Directional light");
		oExclusion = GameObject.Find ("exclusion");
		oExclusion.SetActive (false);
		CanvasHormi = GameObject.Find ("Canvas-Hormi");
		// The texts are translated before the canvas is deactivated, because transform.Find below
		// can only reach the children while they exist in the hierarchy.
		traduce_canvas_hormi (Simpant.instance.lenguaje);
		CanvasHormi.SetActive (false);
		CanvasOpcion = GameObject.Find ("Canvas-Opcion");
		CanvasOpcion.SetActive (false);
		CanvasMsg = GameObject.Find ("Canvas-msg");
		CanvasMsg.SetActive (false);
		CanvasMision = GameObject.Find ("Canvas-Mision");
		CanvasMision.SetActive (false);
		// Phase 3 opens with a cinematic instead. Its goal text is shown later by
		// control_fin_cinematico, once the camera animation ends.
		if (Simpant.instance.fase != 3) { //mensajes generales de inicio sin nivel predefenido
			mensaje_inicio (0);
			Mostrar_Objetivos (Simpant.instance.fase, objetivos);
		}
		CanvasConf = GameObject.Find ("Canvas-Conf");
		CanvasConf.SetActive (false);
		CanvasGeneral = GameObject.Find ("Canvas-general");
		//cargamos los gameobject necesarios de la interface canvas
		gAnthill = CanvasGeneral.transform.Find ("BtnIcoHormi").gameObject;
		gAnts = CanvasGeneral.transform.Find ("ImgHormiga").gameObject;
		gFood = CanvasGeneral.transform.Find ("ImgComida").gameObject;
		gMat = CanvasGeneral.transform.Find ("ImgMaterial").gameObject;

		//actualizamos valores
		gAnts.GetComponentInChildren<Text> ().text = numants + "";
		gFood.GetComponentInChildren<Text> ().text = numfood + "";
		gMat.GetComponentInChildren<Text> ().text = nummat + "";

		panelatk = GameObject.Find ("AtkBut"); //panel de compra de ataque en el hormiguero
		panelnoatk = GameObject.Find ("NoAtkBut"); //panel para no comprar ataque y deseleccionar hormiga
		set_panel_atk (false);
		set_panel_noatk (false);

		arac = GameObject.Find ("aranya_original"); //aranya original
		if (arac != null) {
			arac.SetActive (false);
			// The first spider copy counts as one spider (numarac = 1). Phase 3 and phase 5 only
			// count as passed when numarac drops back to 0.
			firstarac = Instantiate (arac, arac.transform.position, //copia de uso
				arac.transform.rotation) as GameObject;
			firstarac.name = "aranya";
			firstarac.SetActive (true);
			firstarac.GetComponent<Control_Aranya> ().edad = 2;
			numarac = 1;
		} else {
			numarac = 0;
		}
		gusac = GameObject.Find ("gusano_original"); //gusano original
		if (gusac != null) {
			gusac.SetActive (false);
			firstgusac = Instantiate (gusac, gusac.transform.position, //copia de uso
				gusac.transform.rotation) as GameObject;
			firstgusac.name = "gusano";
			firstgusac.SetActive (true);
			tamte = Terrain.activeTerrain.terrainData.size;
			numgusac = 1;
			// Random.Range is evaluated again on every pass, so the loop stops as soon as numgusac
			// reaches a freshly drawn value in 2..9. With integer arguments the upper bound 10 is
			// exclusive.
			while (numgusac < Random.Range (2, 10)) {
				GameObject gus2 = Instantiate (gusac, gusac.transform.position, //copia de uso
					gusac.transform.rotation) as GameObject;
				gus2.name = "gusano";
				// Extra worms are spread at random at least 10 units inside the terrain edges on x
				// and z. They keep the original's height.
				gus2.transform.position = new Vector3 (Random.Range (10f, tamte.x - 10),
					gusac.transform.position.y, Random.Range (10, tamte.z - 10));
				gus2.SetActive (true);
				numgusac++;
			}
		}
		rino = GameObject.Find ("rinoceronte"); //rino original
		if (rino != null) {
			rino.SetActive (false);
			firstrino = Instantiate (rino, rino.transform.position, //copia de uso
				rino.transform.rotation) as GameObject;
			firstrino.SetActive (true);
		}
		firstmarisopla = GameObject.Find ("marisopla"); //marisopla original
		if (firstmarisopla != null) {
			firstmarisopla.SetActive (false);
			marisopla = Instantiate (firstmarisopla, firstmarisopla.transform.position, //copia de uso
				firstmarisopla.transform.rotation) as GameObject;
			marisopla.SetActive (true);
		}
		hormiga_orig = GameObject.Find ("hormiga_original"); //hormiga original
		// The ant template stays inactive. crear_obrera clones it and activates only the clones,
		// so the template is never tagged or counted as an ant.
		hormiga_orig.SetActive (false);
		home = GameObject.Find ("Hormiguero"); //Casa hormigas
		//inicio posiciones hormigero y comida
		cursor = GameObject.Find ("curptodest"); //flecha
		cursor.GetComponent<Renderer> ().gameObject.SetActive (false);
		// Sets the absolute time after which the exit checks in Update may act. 6 means six
		// seconds from now.
		tiempo_texto = Time.time + 6; //tiempo de mostrar texto de inicio
		oQueen = GameObject.Find ("Queen");//madre
		// With a queen in the scene the colony does not exist yet. The home and the anthill icon
		// stay hidden and no workers spawn until ajusta_nivel_hormi(1) is called.
		if (oQueen != null) { //modo inicial con mensajes	
			home.SetActive (false);
			gAnthill.SetActive (false);
			numants = 0;
			numanthill=0; //niveles de hormiguero comprados
			// The base is 6; Update and crear_obrera multiply it by mulmaxants, so mulmaxants 2
			// gives a cap of 12.
			maxants = 6; //en el nivel 1 la maxants sube a 11
			maxarac = 8;
			numfood = 10;
			nummat = 10;
		} else {
			numanthill=1; //niveles de hormiguero comprados
			maxants = 6; //en el nivel 1 la maxants sube a 11
			maxarac = 8;
			numfood = 50;
			nummat = 50;
			// Workers are spawned from the start here, first after iniant seconds and then every
			// antrespawn seconds.
			InvokeRepeating ("crear_obrera", iniant, antrespawn);// se generaran cada antrespawn segundos y empezará cada iniant segundos
		}
		coste = 15; //coste del ataque
		camara2d = GameObject.Find ("Camera2d"); //camara 2d fija que se muestra al principio de cada fase
		camara3d = GameObject.Find ("Camera3d"); // camara 3d para jugar la fase
		if (Simpant.instance.fase == 3) { //texto cinematico al principio sin nivel predefinido	
			if (Simpant.instance.sonido) {
				GetComponent<AudioSource> ().clip = smaybe;
			}
			// The spider is held still during the intro. control_fin_cinematico gives it speed 2
			// when the camera animation finishes.
			firstarac.GetComponent<Control_Aranya> ().vel_aranya = 0; //para la aranya
			camara2d.GetComponent<Camera> ().enabled = false; //camara1
			camara3d.GetComponent<Camera> ().enabled = false; //camara2
			cinematic_cam = GameObject.Find ("Camera_cine"); //camara3cine
			cinematic_cam.GetComponent<Camera> ().enabled = true;
			cinematic_cam.GetComponent<Animation> ().Play ("anim_camara");
			cinematic = true;
			numfood = 25; //inicio comida 25
			texto_cine_fase3 (); //mostrar el texto intro-cinematica
			Mensaje (objetivos, 35); //mostrar en CanvasMsg
			// Time is set running again in case an earlier scene left timeScale at 0. The
			// cinematic animation needs time running to play.
			Time.timeScale = 1; //recupera el tiempo

		} else { //texto inicio empezar juego
			camara2d.GetComponent<Camera> ().enabled = false;
			camara3d.GetComponent<Camera> ().enabled = true;
			GetComponent<AudioSource> ().loop = true;
			GetComponent<AudioSource> ().clip = sambiente;
		}
		if (Simpant.instance.sonido) {
			GetComponent<AudioSource> ().Play ();
		}

		// Each play starts at an interval of 30 with no cold deaths counted. Deaths start after
		// inifrio seconds and repeat every cadafrio seconds.
		if (Simpant.instance.fase == 4) { //fase de invierno: el frio mata hormigas
			cadafrio = 30;
			muertas_frio = 0;
			InvokeRepeating ("matar_hormiga_frio", inifrio, cadafrio);
		}
	}

	private void control_fin_cinematico(){
		// The animation state's enabled flag turns false once "anim_camara" finishes. That is
		// taken as the end of the intro.
		if (Simpant.instance.fase == 3 && cinematic_cam.GetComponent<Animation> ()[
			    "anim_camara"].enabled == false) { //condicion cinematica
			cinematic_cam.GetComponent<Camera> ().enabled = false;
			camara3d.GetComponent<Camera> ().enabled = true;
			firstarac.GetComponent<Control_Aranya> ().vel_aranya = 2f;
			//sonido
			GetComponent<AudioSource> ().loop = true;
			GetComponent<AudioSource> ().clip = sambiente;
			if (Simpant.instance.sonido) {
				GetComponent<AudioSource> ().Play ();
			}
			cinematic = false; //cinematica de entrada
			if (!CanvasGeneral.activeSelf) {
				CanvasGeneral.SetActive (true);
			}
			// The intro goals are built for level 0 after the cinematic ends, replacing the
			// cinematic text in objetivos, and shown.
			mensaje_inicio (0); //mensaje objetivos intro  (nivel 0)
			Mostrar_Objetivos (Simpant.instance.fase, objetivos);
		}
	}

	void Awake () { //singleton
		if (instance == null) {
			instance = this;
		} else {
			// Only this component is removed and its GameObject is left in place. A second
			// controller therefore never becomes the instance.
			Destroy (this);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Ants are recounted by tag every frame. Dying ants are retagged "basura" by
		// matar_hormiga, so they drop out of this count at once.
		numants = cuenta_hormigas ();
		//control maxaants x mulmaxants por si hay mas de los que deben haber
		if(numants>maxants*mulmaxants){
			matar_hormiga ();
		}
		//Control cinematico entrada nivel
		if (cinematic) {
			control_fin_cinematico ();
		}

		//Consoles on Canvas
		if (CanvasGeneral.activeSelf && gAnthill.activeSelf) {
			gAnthill.GetComponentInChildren<Text> ().text = numanthill + "/"+maxanthill;
		}
		if (CanvasGeneral.activeSelf) {
			gAnts.GetComponentInChildren<Text> ().text = numants + " / " + (maxants * mulmaxants);
			gFood.GetComponentInChildren<Text> ().text = numfood + " / " + maxfood;
			gMat.GetComponentInChildren<Text> ().text = nummat + " / " + maxmat;
		}
		//Control de morir las hormigas por fin de comida
		if (numfood <= 0) { //si no hay comida, al poco tiempo morira una hormiga
			if (conta_neg == 0) {
				conta_neg = (int)(Time.time + cont_mata_hormiga);
			} else if (conta_neg - Time.time < 0) {
				conta_neg = 0;
				if(numants>0){
					matar_hormiga ();
				}
			}

		}

		// This works as a latch: the low-food warning shows once when food falls to 10 or below,
		// and is allowed again only after food rises above 10.
		if (numfood <= 10 && comida_baja_msg==false) {
			Mensaje (msg_comida_baja (), 3);
			comida_baja_msg = true;
		} else if (comida_baja_msg == true && numfood > 10) {
			comida_baja_msg = false;
		}
		//Control de Fin de partida :numants==0 y numfood<0
		if (numants == 0 && numfood <= 0 && oQueen == null && salir == false) {
			//todas muertas y sin comida entonces fin
			objetivos = msgover;
			Mensaje (objetivos, 6);
			tiempo_texto = Time.time + 6;
			salir = true;
		}
		// Goals are checked only while no exit is pending. Because of this, a passed level is
		// recorded and announced once.
		if (salir == false && nivel_pasado == false) { //control objetivos cumplidos
			revisa_objetivos (Simpant.instance.fase);
		}
		// A failed level returns to the "mision" scene after the message time runs out.
		if (salir == true && nivel_pasado == false && tiempo_texto - Time.time < 0) { //salir del nivel
			SceneManager.LoadScene ("mision");
		}
		// The connection-loss message is shown once. Four seconds later the next check loads the
		// "Menu" scene.
		if (Simpant.instance.internet == false && salida_internet == false) { //control del mensaje de salida falta de internet
			Mensaje_salida_internet ();
			tiempo_texto = Time.time + 4;
			salida_internet = true;
		}
		if (salida_internet == true && tiempo_texto - Time.time < 0) { // salir tras el mensaje y al menu
			SceneManager.LoadScene ("Menu");
		}
		// After a passed level the game is frozen and the continue / next level choice is shown.
		// Clearing salir stops this block from running again every frame.
		if (salir == true && nivel_pasado == true && tiempo_texto - Time.time < 0) { //opciones una vez pasado el nivel
			//abrir canvas opciones
			Time.timeScale = 0f;//congela el tiempo del juego
			CanvasMsg.SetActive (false); //desactiva el anterior mensaje de nivel superado
			CanvasOpcion.SetActive (true); //muestra las opciones nivel superado :seguir o pasar al siguiente nivel
			Rellena_Canvas_Opcion (); // actualizado los textos de las opciones
			salir = false;
		}
	}

	private void Mensaje_salida_internet () {//Mensaje de salida falta de internet
		//para cuando empiece la partida
		if (Simpant.instance.lenguaje == 0) {//catalan
			Mensaje ("Problema de conexió. Tornant al Menu...", 4);
		}
		if (Simpant.instance.lenguaje == 1) {//español
			Mensaje ("Problema de conexión. Saliendo al Menu...", 4);
		}
		if (Simpant.instance.lenguaje == 2) {//ingles
			Mensaje ("Connection problem. Returning Menu...", 4);
		}
	}

	/// <summary>
	/// Freezes game time until the mission canvas is closed elsewhere. Mensaje shows nothing while
	/// this canvas is active.
	/// </summary>
	private void Mostrar_Objetivos (int nivel, string texto) {//Mensaje centrado en la pantalla
		//aparece alacomenzar cada fase o nuevo nivel
		CanvasMision.SetActive (true);
		//lectura del texto de mision
		CanvasMision.transform.Find ("Cabecera").GetComponentInChildren<Text> ().text = Texto_Cabecera_Mision ();
		CanvasMision.transform.Find ("Mision").GetComponentInChildren<Text> ().text = System.Convert.ToString (nivel);
		CanvasMision.transform.Find ("Text").GetComponentInChildren<Text> ().text = texto;
		Time.timeScale = 0f;
	}

	/// <summary>
	/// Language index: 0 is Catalan, 1 Spanish, 2 English. Any other value gets the default text.
	/// </summary>
	private string Texto_Cabecera_Mision () {
		string textoCabecera;
		switch (Simpant.instance.lenguaje) {

		case 0://catalan
			textoCabecera = "Missio - ";
			break;
		case 1://español
			textoCabecera = "Mision - ";
			break;
		case 2://ingles
			textoCabecera = "Mission - ";
			break;
		default://catalan
			textoCabecera = "Misio - ";
			break;
		}
		return textoCabecera;
	}

	/// <summary>
	/// Only languages 0..2 are filled in. For any other index the canvas keeps the texts it already
	/// had.
	/// </summary>
	private void Rellena_Canvas_Opcion () {
		//ns nivel superado :seguir o pasar al siguiente nivel
		if (Simpant.instance.lenguaje == 0) {//catalan
			CanvasOpcion.GetComponentInChildren<Text> ().text = "Nivell Superat!";
			CanvasOpcion.transform.Find ("ButtonA").GetComponentInChildren<Text> ().text = "Continua jugant";
			CanvasOpcion.transform.Find ("ButtonB").GetComponentInChildren<Text> ().text = "Següent nivell";
		}
		if (Simpant.instance.lenguaje == 1) {//español
			CanvasOpcion.GetComponentInChildren<Text> ().text = "Fase Superada!";
			CanvasOpcion.transform.Find ("ButtonA").GetComponentInChildren<Text> ().text = "Seguir jugando";
			CanvasOpcion.transform.Find ("ButtonB").GetComponentInChildren<Text> ().text = "Siguiente Nivel";
		}
		if (Simpant.instance.lenguaje == 2) {//ingles
			CanvasOpcion.GetComponentInChildren<Text> ().text = "Fase Superada!";
			CanvasOpcion.transform.Find ("ButtonA").GetComponentInChildren<Text> ().text = "Continue Playing";
			CanvasOpcion.transform.Find ("ButtonB").GetComponentInChildren<Text> ().text = "Next Level";
		}
	}

	private int cuenta_hormigas () {
		hormigas = GameObject.FindGameObjectsWithTag ("hormiga");
		return hormigas.Length;
	}

	/// <summary>
	/// CanvasMsg stays inactive and is used as a template. Each message is a clone that destroys
	/// itself after tiempo seconds. Messages are dropped, not queued, while the mission or anthill
	/// canvas is open.
	/// </summary>
	public void Mensaje (string msg, byte tiempo) {
		if (CanvasMision.activeSelf == false) {//si aun no se ha quitado la caja de mision no muestra ningun Msg de alerta
			if (CanvasHormi.activeSelf == false) {
				GameObject ncanv = Instantiate (CanvasMsg, CanvasMsg.transform.position, //texto
					CanvasMsg.transform.rotation) as GameObject;
				ncanv.SetActive (true);
				ncanv.GetComponentInChildren<Text> ().text = msg;
				Destroy (ncanv, tiempo);
			}
		}
	}

	/// <summary>
	/// Buys anthill level nivel, clamped to 1..5. Level 1 founds the colony at the queen's
	/// position. Levels 2..5 enlarge it and add 5 to the ant cap.
	/// </summary>
	public void ajusta_nivel_hormi (int nivel) {
		if (nivel > 5) {
			nivel = 5;
		}
		if (nivel < 1) {
			nivel = 1;
		}
		if (Simpant.instance.sonido) {
			GetComponent<AudioSource> ().PlayOneShot (sini, 1.0f);
		}//pedir sonido
		switch (nivel) {
		default:
			break;
		case 1:
			home.SetActive (true);
			// The height is sampled at the queen's position and raised by 0.3.
			home.transform.position = new Vector3 (oQueen.transform.position.x,
				Terrain.activeTerrain.SampleHeight (oQueen.transform.position) + 0.3f,
				oQueen.transform.position.z);
			// The worker spawning starts only from here when the level began with a queen. Without
			// a queen, Start already scheduled it.
			InvokeRepeating ("crear_obrera", iniant, antrespawn);
			gAnthill.SetActive (true);
			numanthill = 1; //niveles de hormiguero comprados
			maxfood = 25;
			maxmat = 25;
			numfood = 10;//numero de alimentos en almacen
			nummat = 10;//numero de materiales en almacen
			numnivfood = 1; //niveles de almacen de comida comprados 1,2,3,4
			numnivmat = 1;//nivel de almacenamiento de materiales
			speed_level = 1;//nivel de velocidad: 1..6
			cargo_level = 1;//nivel de carga: 1..8
			//Muestra de mensajes
			mensaje_inicio (Simpant.instance.fase); //mensaje objetivos para iniciar nivel 0
			// This shows the goals of the current phase, replacing the founding instructions.
			Mostrar_Objetivos (Simpant.instance.fase, objetivos);
			break;
		case 2:
			// Each level enlarges the mound by a bit less than the one before: 0.5, 0.4, 0.3, then
			// 0.2.
			home.transform.localScale = new Vector3 (home.transform.localScale.x + 0.5f,
				home.transform.localScale.y + 0.5f, home.transform.localScale.z + 0.5f);
			home.transform.localPosition = new Vector3 (
				home.transform.localPosition.x, Terrain.activeTerrain.SampleHeight (home.transform.position) + 0.55f, home.transform.localPosition.z); // ajusta la altura del hormiguero
			maxants = maxants + 5; //aumenta el maximo de hormigas
			// The material cost uses the level held before this upgrade. Level 2 costs 50, level 3
			// costs 100, level 4 costs 150, level 5 costs 200. Food costs 50 each time. Neither
			// amount is checked here before subtracting.
			nummat = nummat - (50 * numanthill); //gasta material en el hormiguero
			numfood = numfood - 50; //gasta comida en el hormiguero
			numanthill = 2;
			break;
		case 3:
			home.transform.localScale = new Vector3 (home.transform.localScale.x + 0.4f,
				home.transform.localScale.y + 0.4f, home.transform.localScale.z + 0.4f);
			home.transform.localPosition = new Vector3 (
				home.transform.localPosition.x, Terrain.activeTerrain.SampleHeight (home.transform.position) + 0.55f, home.transform.localPosition.z);
			maxants = maxants + 5; //aumenta el maximo de hormigas
			nummat = nummat - (50 * numanthill); //gasta material en el hormiguero
			numfood = numfood - 50; //gasta comida en el hormiguero
			numanthill = 3;
			break;
		case 4:
			home.transform.localScale = new Vector3 (home.transform.localScale.x + 0.3f,
				home.transform.localScale.y + 0.3f, home.transform.localScale.z + 0.3f);
			home.transform.localPosition = new Vector3 (
				home.transform.localPosition.x, Terrain.activeTerrain.SampleHeight (home.transform.position) + 0.55f, home.transform.localPosition.z);
			maxants = maxants + 5; //aumenta el maximo de hormigas
			nummat = nummat - (50 * numanthill); //gasta material en el hormiguero
			numfood = numfood - 50; //gasta comida en el hormiguero
			numanthill = 4;
			break;
		case 5:
			home.transform.localScale = new Vector3 (home.transform.localScale.x + 0.2f,
				home.transform.localScale.y + 0.2f, home.transform.localScale.z + 0.2f);
			home.transform.localPosition = new Vector3 (
				home.transform.localPosition.x, Terrain.activeTerrain.SampleHeight (home.transform.position) + 0.55f, home.transform.localPosition.z);
			maxants = maxants + 5; //aumenta el maximo de hormigas
			nummat = nummat - (50 * numanthill); //gasta material en el hormiguero
			numfood = numfood - 50; //gasta comida en el hormiguero
			numanthill = 5;
			break;
		}
	}

	/// <summary>
	/// Kills the first ant found with the "hormiga" tag. Which ant that is depends on the scene's
	/// search order. The body stays on the ground for 10 seconds before it is destroyed.
	/// </summary>
	private void matar_hormiga () {
		GameObject ant = GameObject.FindWithTag ("hormiga");//se buscan todas las hormigas recorriendo toda la jeraquia
		if (ant != null) {
			ant.GetComponent<Control_Hormiga> ().speed = 0;//la primera hormiga la paramos
			// After the retag, cuenta_hormigas, crear_obrera's cap and later kills all ignore this
			// ant.
			ant.gameObject.tag = "basura"; //le cambiamos el tag para que no se tenga mas en cuenta
			Quaternion antrot = ant.transform.rotation;
			antrot.z = 180f;
			ant.transform.rotation = antrot;
			//detenemos animacion en el caso que este andando
			ant.GetComponent<Animation> ().Stop ("camina");
			// Status 4 is treated as an ant attached to an enemy. The attacker counter is found
			// through the parent's name, so a clone renamed to anything other than "aranya",
			// "gusano" or "avispa" keeps its counter unchanged.
			if (ant.GetComponent<Control_Hormiga> ().status == 4 && ant.transform.parent != null) { //si hay atacante lo liberamos 
				switch (ant.transform.parent.name) {
				case "aranya":
					if (ant.GetComponentInParent<Control_Aranya> ().atacantes > 0) {
						ant.GetComponentInParent<Control_Aranya> ().atacantes--;
					}
					break;
				case "gusano":
					if (ant.GetComponentInParent<Control_Gusano> ().atacantes > 0) {
						ant.GetComponentInParent<Control_Gusano> ().atacantes--;
					}
					break;
				case "avispa":
					if (ant.GetComponentInParent<Control_Avispa> ().atacantes > 0) {
						ant.GetComponentInParent<Control_Avispa> ().atacantes--;
					}
					break;
				}
				ant.transform.parent = null; //liberada del ataque
			}
			ant.GetComponent<Control_Hormiga> ().status = 9; //pasamos a yacente
			Destroy (ant, 10); //se destruye en 10 segundos
			//mensaje si es inicio
			if (numants > 1) {
				Mensaje (msg_hormiga_muerta (), 3);
			}
		}
	}

	private string msg_hormiga_muerta () {
		string msg = "";
		if (Simpant.instance.lenguaje == 0) {//catalan
			msg = "Una de les teves formigues s'ha mort de gana!";
		}
		if (Simpant.instance.lenguaje == 1) {//español
			msg = "Una de tus hormigas ha muerto de hambre!";
		}
		if (Simpant.instance.lenguaje == 2) {//ingles
			msg = "One of your ants has died for famishing";
		}
		return msg;
	}

	private string msg_hormiga_avispa () {
		string msg = "";
		if (Simpant.instance.lenguaje == 0) {//catalan
			msg = "Una de les teves formigues l'ha mort una vespa!";
		}
		if (Simpant.instance.lenguaje == 1) {//español
			msg = "Una de tus hormigas ha muerto por una avispa!";
		}
		if (Simpant.instance.lenguaje == 2) {//ingles
			msg = "One of your ants has died killed by Wasp!";
		}
		return msg;
	}

	/// <summary>
	/// Same death as matar_hormiga, but the body stays for 20 seconds and numants is decremented at
	/// once.
	/// </summary>
	private void matar_hormiga_frio () {
		GameObject ant = GameObject.FindWithTag ("hormiga");//se buscan todas las hormigas recorriendo toda la jeraquia
		if (ant != null) {
			ant.GetComponent<Control_Hormiga> ().speed = 0;//la primera hormiga la paramos
			ant.gameObject.tag = "basura"; //le cambiamos el tag para que no se tenga mas en cuenta
			Quaternion antrot = ant.transform.rotation;
			antrot.z = 180f;
			ant.transform.rotation = antrot;
			//detenemos animacion en el caso que este andando
			ant.GetComponent<Animation> ().Stop ("camina");
			if (ant.GetComponent<Control_Hormiga> ().status == 4 && ant.transform.parent != null) { //si hay atacante lo liberamos 
				switch (ant.transform.parent.name) {
				case "aranya":
					if (ant.GetComponentInParent<Control_Aranya> ().atacantes > 0) {
						ant.GetComponentInParent<Control_Aranya> ().atacantes--;
					}
					break;
				case "gusano":
					if (ant.GetComponentInParent<Control_Gusano> ().atacantes > 0) {
						ant.GetComponentInParent<Control_Gusano> ().atacantes--;
					}
					break;
				case "avispa":
					if (ant.GetComponentInParent<Control_Avispa> ().atacantes > 0) {
						ant.GetComponentInParent<Control_Avispa> ().atacantes--;
					}
					break;
				}
				ant.transform.parent = null; //liberada del ataque
			}
			ant.GetComponent<Control_Hormiga> ().status = 9; //pasamos a yacente
			Destroy (ant, 20f); //se destruye en 20 segundos
			//mensaje si es inicio
			numants--;
			// After every third cold death with more than one ant left, cadafrio drops by 10 while
			// it is above 10: 30, then 20, then 10. With one ant or none left no message shows and
			// the counter is not reset.
			muertas_frio++;
			if (numants > 1) { 
				if (muertas_frio == 3) {
					if (cadafrio > 10) {
						cadafrio = (byte)(cadafrio - 10);
						CancelInvoke ("matar_hormiga_frio"); //se repite con el nuevo intervalo
						InvokeRepeating ("matar_hormiga_frio", cadafrio, cadafrio);
						Mensaje (msg_hace_mas_frio (), 3);
						muertas_frio = 0;
					} else {
						Mensaje (msg_hormiga_frio (), 3);
						muertas_frio = 0;
					}

				} else {
					Mensaje (msg_hormiga_frio (), 3);
				}

			}
		}
	}

	private string msg_hace_mas_frio () {
		switch (Simpant.instance.lenguaje) {
		case 0://catalan
			return "Afanyat! cada vegada fa mes fred...";
		case 1://español
			return "Apurate! cada vez hace mas frio...";
		case 2://ingles
			return "Come on! the cold is increasing...";
		default:
			return "Apurate! cada vez hace mas frio...";
		}
	}

	private string msg_hormiga_frio () {
		if (Simpant.instance.lenguaje == 0) {//catalan
			return "Una de les teves formigues s'ha mort de fred!";
		} else if (Simpant.instance.lenguaje == 1) {//español
			return "Una de tus hormigas ha muerto congelada!";
		} else if (Simpant.instance.lenguaje == 2) {//ingles
			return "One of your ants has died frozen";
		} else {
			return "Una de tus hormigas ha muerto congelada!";
		}


	}

	private string msg_comida_baja () {
		//devuelve el mensaje cuando la comida baja de 10 unidades
		string msg = "";
		if (Simpant.instance.lenguaje == 0) {//catalan
			msg = "Les teves reserves de menjar son baixes!";
		}
		if (Simpant.instance.lenguaje == 1) {//español
			msg = "Tus reservas de comida son bajas!";
		}
		if (Simpant.instance.lenguaje == 2) {//ingles
			msg = "Your food reserves are low!";
		}
		return msg;
	}

	/// <summary>
	/// Spawns one worker at home when food is above 0 and the colony is under maxants * mulmaxants.
	/// The new ant starts with no load.
	/// </summary>
	private void crear_obrera () {
		//si hay comida y el numero de hormigas no llega al maximo permitido
		if (numfood > 0 && numants < maxants * mulmaxants) {
			Quaternion orientacion = hormiga_orig.transform.rotation;
			orientacion.x = 0f;
			orientacion.y = 0f;
			orientacion.z = 0f;
			newhormi = Instantiate (hormiga_orig, home.transform.position, orientacion) as GameObject;
			newhormi.GetComponent<Control_Hormiga> ().carga = 0;
			newhormi.gameObject.tag = "hormiga";
			newhormi.SetActive (true);
		}
	}

	private void escribe (string texto, byte segundos) {
		GUI.Label (
			new Rect (25, 25, 100, 30),
			texto
		);
	}

	/// <summary>
	/// Sets the goal, failure and success texts for a phase. For a phase above 5 or a language
	/// above 2 the previous texts stay as they were.
	/// </summary>
	private void mensaje_inicio (int nivel) {
		if (nivel == 0) {
			if (Simpant.instance.lenguaje == 0) {//catalan
				objetivos = "Aquesta es la teva reina\nTroba un lloc on excavar\n" +
				"\nPrem sobre ella per crear el formiguer" +
				"\n\nBona sort!";
				msgover = "FI DE PARTIDA. Totes les formigues mortes!";
				msgooverok = "ACONSEGUIT! Has passat el nivell!";
			}
			if (Simpant.instance.lenguaje == 1) {//español
				objetivos = "Esta es tu Reina\nBusca un lugar para el hormiguero" +
				"\n\nPulsa en ella para crearlo" +
				"\n\nBuena suerte!";
				msgover = "FIN DE PARTIDA. Todas las hormigas muertas!";
				msgooverok = "CONSEGUIDO! Has superado el nivel!";
			}
			if (Simpant.instance.lenguaje == 2) {//ingles
				objetivos = "This is your antqueen\nFind a good location" +
				"\n\nPress over antqueen to dig" +
				"\n\nGood luck!";
				msgover = "GAME OVER. All ants killed!";
				msgooverok = "WELL DONE! Level Completed!";
			}
		}
		if (nivel == 1) {
			if (Simpant.instance.lenguaje == 0) {//catalan
				objetivos = "Arriba fins 100 de menjar" +
				"\nPulsa icona formiguer per millores" +
				"\nBona sort!";
				msgover = "FI DE PARTIDA. Totes les formigues mortes!";
				msgooverok = "ACONSEGUIT!\nHas passat el nivell!";
			}
			if (Simpant.instance.lenguaje == 1) {//español
				objetivos = "Recolecta 100 unidades de comida" +
				"\nPulsa icono de hormiguero para mejoras" +
				"\nBuena suerte!";
				msgover = "FIN DE PARTIDA. Todas las hormigas muertas!";
				msgooverok = "CONSEGUIDO!\nHas superado el nivel!";
			}
			if (Simpant.instance.lenguaje == 2) {//ingles
				objetivos = "Reach 100 of food" +
				"\nPress anthill icon for upgrades" +
				"\nGood luck!";
				msgover = "GAME OVER. All ants killed!";
				msgooverok = "WELL DONE!\nLevel Completed!";
			}
		}
		if (nivel == 2) {
			if (Simpant.instance.lenguaje == 0) {//catalan
				objetivos = "Arriba fins 100 de materials" +
				"\nPulsa icona formiguer per millores" +
				"\nBona sort!";
				msgover = "FI DE PARTIDA. Totes les formigues mortes!";
				msgooverok = "ACONSEGUIT!\nHas passat el nivell!";
			}
			if (Simpant.instance.lenguaje == 1) {//español
				objetivos = "Recolecta 100 unidades de material" +
				"\nPulsa icono de hormiguero para mejoras" +
				"\nBuena suerte!";
				msgover = "FIN DE PARTIDA. Todas las hormigas muertas!";
				msgooverok = "CONSEGUIDO!\nHas superado el nivel!";
			}
			if (Simpant.instance.lenguaje == 2) {//ingles
				objetivos = "Reach 100 of materials" +
				"\nPress anthill icon for upgrades" +
				"\nGood luck!";
				msgover = "GAME OVER. All ants killed!";
				msgooverok = "WELL DONE!\nLevel Completed!";
			}
		}
		if (nivel == 3) {
			if (Simpant.instance.lenguaje == 0) {//catalan
				objetivos = "Arriba al nivell 2 de formiguer (icona)" +
				"\nmata totes les aranyes" +
				"\nBona sort!";
				msgover = "FI DE PARTIDA. Totes les formigues mortes!";
				msgooverok = "ACONSEGUIT!\nHas passat el nivell!";
			}
			if (Simpant.instance.lenguaje == 1) {//español
				objetivos = "Llega al hormiguero nivel 2 (icono)" +
				"\nmata a las arañas" +
				"\nBuena suerte!";
				msgover = "FIN DE PARTIDA. Todas las hormigas muertas!";
				msgooverok = "CONSEGUIDO!\nHas superado el nivel!";
			}
			if (Simpant.instance.lenguaje == 2) {//ingles
				objetivos = "Reach the level 2 Anthill (icon)" +
				"\nkill all the spiders" +
				"\nGood Luck!";
				msgover = "GAME OVER. All ants killed!";
				msgooverok = "WELL DONE!\nLevel Completed!";
			}
		}
		if (nivel == 4) {
			if (Simpant.instance.lenguaje == 0) {//catalan
				objetivos = "Winter is Coming XD!" +
				"\nArriba fins 125 unitats" +
				"\nde menjar per hibernar." +
				"\nVigila el fred!";
				msgover = "FI DE PARTIDA. Totes les formigues mortes!";
				msgooverok = "ACONSEGUIT!\nHas passat el nivell!";
			}
			if (Simpant.instance.lenguaje == 1) {//español
				objetivos = "Winter is Coming XD!" +
				"\nAlmacena 125 unidades" +
				"\nde comida para hibernar. Vigila el frio!";
				msgover = "FIN DE PARTIDA. Todas las hormigas muertas!";
				msgooverok = "CONSEGUIDO!\nHas superado el nivel!";
			}
			if (Simpant.instance.lenguaje == 2) {//ingles
				objetivos = "Winter is Coming XD!" +
				"\nReach 125 units of food" +
				"\nto hibernate. Caution with cold!";
				msgover = "GAME OVER. All ants killed!";
				msgooverok = "WELL DONE!\nLevel Completed!";
			}
		}
		if (nivel == 5) {
			if (Simpant.instance.lenguaje == 0) {//catalan
				objetivos = "Termina l'hivern!" +
				"\nSobreviu a tot i compte amb les vespes. " +
				"\nElimina els enemics";
				msgover = "FI DE PARTIDA. Totes les formigues mortes!";
				msgooverok = "ACONSEGUIT!\nHas passat el nivell!";
			}
			if (Simpant.instance.lenguaje == 1) {//español
				objetivos = "Termina el Invierno!" +
				"\nSobrevive a todo y vigila las avispas. " +
				"\nElimina a los enemigos";
				msgover = "FIN DE PARTIDA. Todas las hormigas muertas!";
				msgooverok = "CONSEGUIDO!\nHas superado el nivel!";
			}
			if (Simpant.instance.lenguaje == 2) {//ingles
				objetivos = "Winter is Ending!" +
				"\nSurvive at all costs." +
				"\nDestroy your enemies";
				msgover = "GAME OVER. All ants killed!";
				msgooverok = "WELL DONE!\nLevel Completed!";
			}
		}
	}

	/// <summary>
	/// The intro text stays for 35 seconds, about the length of the cinematic.
	/// </summary>
	private void texto_cine_fase3 () {
		tiempo_texto = Time.time + 35f;
		if (Simpant.instance.lenguaje == 0) {//catalan
			objetivos = "Aqui va haver una batalla terrible i a mort...Sembla que ja no n'hi han aranyes...";
			msgover = "FI DE PARTIDA. Totes les formigues mortes!";
			msgooverok = "ACONSEGUIT!\nHas passat el nivell!";
		}
		if (Simpant.instance.lenguaje == 1) {//español
			objetivos = "Aqui hubo una batalla terrible a muerte...Parece que ya no quedan arañas...";
			msgover = "FIN DE PARTIDA. Todas las hormigas muertas!";
			msgooverok = "CONSEGUIDO!\nHas superado el nivel!";
		}
		if (Simpant.instance.lenguaje == 2) {//ingles
			objetivos = "Here was a terrible battle to death with no mercy...Seems there isn't any spiders left...";
			msgover = "GAME OVER. All ants killed!";
			msgooverok = "WELL DONE!\nLevel Completed!";
		}


	}

	/// <summary>
	/// Each phase has its own win rule. Phase 1 needs 100 food, phase 2 needs 100 material, phase 3
	/// needs no spiders left and the anthill above level 1, phase 4 needs 125 food, phase 5 needs
	/// no spiders and no wasps left.
	/// </summary>
	private void revisa_objetivos (int nivel) {
		switch (nivel) {
		case 1:
			if (numfood >= 100) {
				if (Simpant.instance.sonido) {
					GetComponent<AudioSource> ().PlayOneShot (sconseguido, 1.0f);
				}
				Mensaje (msgooverok, 7);
				// The wait of 4 seconds before the options canvas appears does not depend on how
				// long the message stays on screen.
				tiempo_texto = Time.time + 4;
				resta_t = 1;
				actualizar_nivel (nivel);
				salir = true;
				nivel_pasado = true;
				//terminar nivel
			}
			break;
		case 2:
			if (nummat >= 100) {
				if (Simpant.instance.sonido) {
					GetComponent<AudioSource> ().PlayOneShot (sconseguido, 1.0f);
				}
				Mensaje (msgooverok, 4);
				tiempo_texto = Time.time + 4;
				resta_t = 1;
				actualizar_nivel (nivel);
				salir = true;
				nivel_pasado = true;
				//terminar nivel
			}
			break;
		case 3:
			if (numarac == 0 && numanthill > 1) {
				Mensaje (msgooverok, 4);
				tiempo_texto = Time.time + 4;
				resta_t = 1;
				actualizar_nivel (nivel);
				salir = true;
				nivel_pasado = true;
				//terminar nivel
			}
			break;
		case 4:
			if (numfood >= 125) {
				Mensaje (msgooverok, 4);
				tiempo_texto = Time.time + 4;
				resta_t = 1;
				actualizar_nivel (nivel);
				salir = true;
				nivel_pasado = true;
				//terminar nivel
			}
			break;
		case 5:
			if (numarac == 0 && Ctrl_Avispero.instance.num_avispas () == 0) {
				Mensaje (msgooverok, 4);
				tiempo_texto = Time.time + 4;
				resta_t = 1;
				actualizar_nivel (nivel);
				salir = true;
				nivel_pasado = true;
			}
			break;
		}
	}

	private void traduce_canvas_hormi (int idioma) {
		switch (idioma) {

		case 0:
			CanvasHormi.transform.Find ("txtnivhormi").GetComponentInChildren<Text> ().text = "Nivell Formiguer";
			CanvasHormi.transform.Find ("txtnivalmacomida").GetComponentInChildren<Text> ().text = "Magatzem d'Aliments";
			CanvasHormi.transform.Find ("txtnivalmacarga").GetComponentInChildren<Text> ().text = "Magatzem de Materials";
			CanvasHormi.transform.Find ("txtnivvelocidad").GetComponentInChildren<Text> ().text = "Velocitat";
			CanvasHormi.transform.Find ("txtnivcarga").GetComponentInChildren<Text> ().text = "Carga";
			break;
		case 1:
			CanvasHormi.transform.Find ("txtnivhormi").GetComponentInChildren<Text> ().text = "Nivel Hormiguero";
			CanvasHormi.transform.Find ("txtnivalmacomida").GetComponentInChildren<Text> ().text = "Almacen Comida";
			CanvasHormi.transform.Find ("txtnivalmacarga").GetComponentInChildren<Text> ().text = "Almacen Materiales";
			CanvasHormi.transform.Find ("txtnivvelocidad").GetComponentInChildren<Text> ().text = "Velocidad";
			CanvasHormi.transform.Find ("txtnivcarga").GetComponentInChildren<Text> ().text = "Carga";
			break;
		case 2:
			CanvasHormi.transform.Find ("txtnivhormi").GetComponentInChildren<Text> ().text = "Anthill Level";
			CanvasHormi.transform.Find ("txtnivalmacomida").GetComponentInChildren<Text> ().text = "Food Stores";
			CanvasHormi.transform.Find ("txtnivalmacarga").GetComponentInChildren<Text> ().text = "Stuff stores";
			CanvasHormi.transform.Find ("txtnivvelocidad").GetComponentInChildren<Text> ().text = "Speed";
			CanvasHormi.transform.Find ("txtnivcarga").GetComponentInChildren<Text> ().text = "Cargo";
			break;
		}
	}

	public void canvas_hormi_text (string texto) {//actualiza el texto en el Canvas-Hormi
		CanvasHormi.transform.Find ("MSG").GetComponentInChildren<Text> ().text = texto;
	}

	public void canvas_hormi_TextNivspeed (string texto) {//actualiza Textnivspeed
		CanvasHormi.transform.Find ("TextNivspeed").GetComponentInChildren<Text> ().text = texto;
	}

	public void canvas_hormi_TextNivFood (string texto) {//actualiza TextNivFood
		CanvasHormi.transform.Find ("TextNivFood").GetComponentInChildren<Text> ().text = texto;
	}

	public void canvas_hormi_TextNivHormi (string texto) {//actualiza TextNivHormi
		CanvasHormi.transform.Find ("TextNivHormi").GetComponentInChildren<Text> ().text = texto;
	}

	public void canvas_hormi_TextNivMat (string texto) {//actualiza TextNivMat
		CanvasHormi.transform.Find ("TextNivMat").GetComponentInChildren<Text> ().text = texto;
	}

	/// <summary>
	/// Stores the highest phase passed. Replaying an earlier phase never lowers the saved value.
	/// </summary>
	private void actualizar_nivel (int nivel) {
		if (PlayerPrefs.HasKey ("nivel")) {
			if (PlayerPrefs.GetInt ("nivel") < nivel) {
				PlayerPrefs.SetInt ("nivel", nivel);
			}
		} else {
			PlayerPrefs.SetInt ("nivel", nivel);
		}
	}

	public void set_panel_atk (bool status) {
		panelatk.SetActive (status);
	}

	public void set_panel_noatk (bool status) {
		panelnoatk.SetActive (status);
	}

	public void set_panel_atk_position (Vector3 newposition) {
		panelatk.transform.position = newposition;
	}

	public void set_panel_noatk_position (Vector3 newposition) {
		panelnoatk.transform.position = newposition;
	}

	public bool get_panelatk_status () {
		return panelatk.activeSelf;
	}

	public bool get_panelnoatk_status () {
		return panelnoatk.activeSelf;
	}

	public float get_vel_hormiga () {
		return vel_hormiga;
	}

	/// <summary>
	/// Subtracts only while food is above 0. One call can still take food below 0, which the hunger
	/// timer in Update then handles.
	/// </summary>
	public void gastar_comida (int cantidad) {
		if (numfood > 0) {
			numfood = numfood - cantidad;
		}
	}

	public int get_maxarac () {
		return maxarac;
	}

	public int get_numarac () {
		return numarac;
	}

	public void add_numarac (int num) {
		numarac = numarac + num;
	}

	/// <summary>
	/// Applies only while the count is positive. A larger num can still take it below 0, and then
	/// phases 3 and 5 never see it reach 0.
	/// </summary>
	public void sub_numarac (int num) {
		if (numarac > 0) {
			numarac = numarac - num;
		}
	}

	public GameObject get_arac () {
		return arac;
	}

	public byte get_carga_hormiga () {
		return carga_hormiga;
	}

	public bool get_canvashormi_status () {
		return CanvasHormi.activeSelf;
	}

	public bool get_canvasconf_status () {
		return CanvasConf.activeSelf;
	}

	public void set_canvasconf_status (bool estado) {
		CanvasConf.SetActive (estado);
	}

	public Vector3 get_home_position () {
		return home.transform.position;
	}

	/// <summary>
	/// The stock is capped at maxfood. Reaching the cap exactly also takes the else path. Example:
	/// with 20 food, adding 10 to a cap of 25 gives 25.
	/// </summary>
	public void add_food (int food) {
		if (numfood + food < maxfood) {
			numfood = numfood + food;
		} else {
			numfood = maxfood;
		}
	}

	public void add_mat (int material) {
		if (nummat + material < maxmat) {
			nummat = nummat + material;
		} else {
			nummat = maxmat;
		}
	}

	public int get_food () {
		return numfood;
	}

	public int get_maxfood () {
		return maxfood;
	}

	public void set_food (int comida) {
		numfood = comida;
	}

	public void set_material (int material) {
		nummat = material;
	}

	public int get_nummat () {
		return nummat;
	}

	public int get_maxmat () {
		return maxmat;
	}

	public void set_panel_anthill (bool status) {
		oAnthillbutton.SetActive (status);
	}

	public void set_panel_anthill_position (Vector3 posicion) {
		oAnthillbutton.transform.position = posicion;
	}

	public bool get_panel_anthill () {
		return oAnthillbutton.activeSelf;
	}

	public int get_maxants () {
		return maxants;
	}
}
