/*
 * Runs one wasp as a state machine in st_avispa, stepped once per frame: 1 chooses between
 * gathering food or material, hunting an ant or a short idle flight; 2 flies to the chosen point;
 * 3 returns to the nest and unloads; 4 reacts to ants attacking it; 5 stalks and seizes an ant.
 * Gathered amounts are taken from the target's Control_Comida or Control_Material counter and
 * credited to Ctrl_Avispero when the wasp reaches the nest. After the switch each frame clamps the
 * target to the terrain, keeps a walking wasp on the ground and moves it toward targetPosition.
 * The nest and the food and material lists are static, so all wasps share them and each Start
 * refreshes them for every wasp.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Control_Avispa : MonoBehaviour 
{
	private static GameObject avispero;
	/// <summary>
	/// Half-width of the box used for idle flights.
	/// </summary>
	private static float distmin = 3.5f;
	/// <summary>
	/// Filled by tag in each wasp's Start and shared by all wasps; decision_avispa draws targets
	/// only from these arrays.
	/// </summary>
	private static GameObject[] comidas;
	private static GameObject[] materiales;
	
	public byte st_avispa;
	public GameObject icoatk;
	public bool ataque;
	public bool atkintf;
	public byte atacantes;
	public byte carga;
	public Vector3 targetPosition;

	private float default_vel_avisp = 1.0f;
	private float vel_avisp = 1.0f;
	private float vel_volando = 6.0f;
	private float vel_ociosa = 2.0f;
	private float vel_camina = 1.5f;
	private int satk;
	private GameObject oalas1;
	private GameObject oalas2;
	private bool conmut;
	private float timer_vuelo;
	private float timeratk;
	private float timer;
	/// <summary>
	/// Compared with squared distances, so ants within about 70.7 units can be hunted.
	/// </summary>
	private int distcaza = 5000;
	private Vector3 dest2;
	private GameObject destavisp;
	private int tipo_carga;
	private float disthome;
	private int mxdisthome;
	private Transform bolita;
	private Transform ladrillo;
	private bool caminar;
    private GameObject presa;
	private GameObject[] presas;
	private bool acecho;
	private float tiempo_acecho;
	private GameObject ocerca; 

	void Start()
	{
		timer = 0.0f;
		timeratk = satk = 0;
		atkintf = false;
		
		caminar = false;

		comidas = GameObject.FindGameObjectsWithTag("comida");
		materiales = GameObject.FindGameObjectsWithTag("material");
		
		avispero = GameObject.Find("avispero");
		st_avispa = 1;

		carga = 0;

		// Carried food and material props, shown while loaded and hidden in Start and on
		// unloading.
		bolita = transform.Find("bolita");
		ladrillo = transform.Find("ladrillo");

		bolita.gameObject.SetActive(false);
		ladrillo.gameObject.SetActive(false);

		GetComponent<Animation>().Stop("camina");
		GetComponent<Animation>().Play("vuela");
		// The flight animation plays at four times its normal speed.
		GetComponent<Animation>()["vuela"].speed = 4;
	}

	void Update () 
	{
		switch (st_avispa) 
		{
			case 1:
				// A resource is tried first, then an ant, and only then an idle flight.
				destavisp = decision_avispa();
				if(destavisp != null)
				{
					targetPosition = destavisp.transform.position;
					st_avispa = 2;
					vel_avisp = vel_volando;
				}
				else
				{
					presa = buscar_presa();

					if(presa != null)
					{
						// Only x and z follow the ant here; the height stays at the current
						// target's y until stalking sets it.
						targetPosition.x = presa.transform.position.x;						
						targetPosition.z = presa.transform.position.z;

						acecho = false;
						st_avispa = 5;				
						vel_avisp = vel_volando;
					}
					else
					{
						destino_aleatorio(distmin);
						st_avispa = 2;
						vel_avisp = vel_ociosa;
					}
				}			

				mirar();

				break;

			case 2:
				// Unlike the spider, arrival here needs rounded x, y and z to match.
				if (Mathf.Round(transform.position.x) == Mathf.Round(targetPosition.x)  && Mathf.Round(transform.position.z) == Mathf.Round(targetPosition.z) && Mathf.Round(transform.position.y) == Mathf.Round(targetPosition.y)) 
				{	
					if(destavisp != null)
					{
						if(destavisp.name == "oFood")
						{
							// Food loads 10 to 19 units; if the source has less, the wasp takes
							// what remains and empties it, an empty source gives 0, and the wasp
							// heads home either way.
							carga = (byte)Random.Range(10,20);
							tipo_carga = 0;

							if(destavisp.GetComponent<Control_Comida>().comida >= carga)
							{
								destavisp.GetComponent<Control_Comida>().comida -= carga;								
								vuelta_avispero();
							}
							else
							{
								carga = destavisp.GetComponent<Control_Comida>().comida;
								if(destavisp.GetComponent<Control_Comida>().comida > 0) 
								{
									carga = destavisp.GetComponent<Control_Comida>().comida;
									destavisp.GetComponent<Control_Comida>().comida = 0;
								}
								else 
								{
									carga = 0;
								}
								
								vuelta_avispero();
							}

							if(carga > 0) 
							{
								bolita.gameObject.SetActive(true);
							}
						}

						if(destavisp.name == "oMat")
						{
							// Material loads 5 to 14 units, with the same rule for a short or
							// empty source.
							carga = (byte)Random.Range(5,15);
							tipo_carga = 1;

							if(destavisp.GetComponent<Control_Material>().material >= carga)
							{
								destavisp.GetComponent<Control_Material>().material -= carga;	
								vuelta_avispero();
							}
							else 
							{
								if(destavisp.GetComponent<Control_Material>().material > 0) 
								{
									carga = (byte)destavisp.GetComponent<Control_Material>().material;
									destavisp.GetComponent<Control_Material>().material = 0;
								}
								else 
								{
									carga = 0;
								}

								vuelta_avispero();
							}

							if(carga > 0) 
							{
								ladrillo.gameObject.SetActive(true);
							}
						}
					}
					else
					{
						// After an idle flight the wasp goes home if farther than mxdisthome from
						// the nest, and otherwise decides again.
						disthome = Vector3.Distance (transform.position, avispero.transform.position);

						if(disthome > mxdisthome)
						{							
							vuelta_avispero();
						}
						else
						{
							st_avispa = 1;
						}
					}

					mirar();
				}
				else 
				{
					// Near a resource, within a random 6 to 9 units, the wasp drops one unit per
					// frame while above the terrain, then switches to walking, which keeps it on
					// the ground at walking speed.
					if(destavisp != null && !caminar )
					{
						if(Vector3.Distance (transform.position, destavisp.transform.position) < Random.Range(6,10))
						{
							if(transform.position.y > Terrain.activeTerrain.SampleHeight(transform.position))  
							{
								transform.position = new Vector3(transform.position.x, transform.position.y - 1.0f, transform.position.z);
							}
							else
							{
								andar();
								mirar();
							}	
						}
					}
				}
				break;

			case 3:
				
				// At the nest the load is credited by type, food or material, and both props are
				// hidden.
				if (Mathf.Round(transform.position.x) == Mathf.Round(targetPosition.x)  && Mathf.Round(transform.position.z) == Mathf.Round(targetPosition.z) && Mathf.Round(transform.position.y) == Mathf.Round(targetPosition.y)) 
				{
					st_avispa = 1;

					if(tipo_carga == 0 && carga > 0)
					{
						Ctrl_Avispero.instance.addfood(carga);
						carga = 0;
					}

					if(tipo_carga == 1 && carga > 0)
					{
						Ctrl_Avispero.instance.addcargo(carga);
						carga = 0;
					}
							
					bolita.gameObject.SetActive(false);
					ladrillo.gameObject.SetActive(false);

					// An ant still held is eaten at the nest for a flat 5 food and destroyed.
					if(presa != null)
					{
						Ctrl_Avispero.instance.addfood(5);
						Destroy(presa);
					}

				}
				break;

			case 4:

				// With no attackers left the wasp flies again at the default speed 1 and decides
				// anew.
				if(atacantes == 0) 
				{
					if(!GetComponent<Animation>()["vuela"].enabled) 
					{
						volar();
					}

					vel_avisp = default_vel_avisp;
					st_avispa = 1;
				}
				else
				{
					vel_avisp = 0;					

					// One or two ants keep it airborne but stopped: speed is zeroed first, so only
					// a frame where volar restarts the flight animation sets flying speed.
					if(atacantes < 3 && !GetComponent<Animation>()["vuela"].enabled) 
					{
						volar();
					}

					// Three or more ants force it to walk toward the ant home at ant speed, since
					// that speed overrides the walking speed set by andar.
					if(atacantes >= 3)
					{
						targetPosition = Mundo_Juego.instance.get_home_position();
						
						if(GetComponent<Animation>()["vuela"].enabled) 
						{
							andar();
						}				

						vel_avisp = Mundo_Juego.instance.get_vel_hormiga();
					}
				}

				Vector3 casapos = Mundo_Juego.instance.get_home_position();
				// At the ant home the attached ants are freed, 100 food is paid if ataque is set,
				// and the wasp is removed after one second.
				if (Mathf.Round(transform.position.x) == Mathf.Round(casapos.x)  && Mathf.Round(transform.position.z) == Mathf.Round(casapos.z)) 
				{
					// A copy is walked, since unparenting a child inside the loop would skip the next.
					foreach(Transform ohmg in gameObject.transform.Cast<Transform>().ToArray())
					{
						if(ohmg.gameObject.tag == "hormiga")
						{
							ohmg.parent = null;
							ohmg.gameObject.GetComponent<Control_Hormiga>().status = 1;
						}
					}
		
					if(ataque)
					{
						Mundo_Juego.instance.add_food(100);
					}

					ataque = false;

					if(presa != null)
					{
						presa.GetComponent<Control_Hormiga>().marcada = false;
					}

					if(icoatk != null)
					{
						Destroy(icoatk);
					}
					
					Destroy(gameObject, 1);
					// Leaves state 4 so the wasp is paid for and counted off once, not every frame
					// until it is destroyed.
					st_avispa = 0;

					// The nest's wasp total is lowered, with a floor of 0.
					if(Ctrl_Avispero.tot_avispas > 0)
					{
						Ctrl_Avispero.tot_avispas--;
					}

				}
				break;

			case 5:

				// A destroyed or lost ant ends the hunt with a return home.
				if(presa == null)
				{
					acecho = false;
					vuelta_avispero();
					mirar();
					break;
				}

				// The first time the wasp is over the ant in x and z, a four-second stalk starts.
				if(!acecho && Mathf.Round(transform.position.x) == Mathf.Round(targetPosition.x) && Mathf.Round(transform.position.z) == Mathf.Round(targetPosition.z))
				{
					tiempo_acecho = Time.time + 4f;
					acecho = true;
				}
				
				// Until the stalk ends the target hovers 1.5 to 2.5 above the ant, with the offset
				// redrawn each frame; afterwards it is the ant's exact position.
				if(acecho && tiempo_acecho - Time.time < 0)
				{
					targetPosition = presa.transform.position;										
				}
				else
				{
					targetPosition.x = presa.transform.position.x;						
					targetPosition.z = presa.transform.position.z;
					targetPosition.y = presa.transform.position.y + Random.Range(1.5f, 2.5f);
				}


				// The ant is seized only after the stalk, once rounded x, y and z all match it.
				if(acecho && tiempo_acecho - Time.time < 0 && Mathf.Round(transform.position.x) == Mathf.Round(targetPosition.x) && Mathf.Round(transform.position.z) == Mathf.Round(targetPosition.z) && Mathf.Round(transform.position.y) == Mathf.Round(targetPosition.y)) 
				{
					
					// An ant chosen while free may now belong to another creature; that creature's
					// atacantes is lowered by one, with a floor of 0, before the ant is
					// re-parented to this wasp.
					if(presa.transform.parent != null) 
					{
						switch(presa.transform.parent.name)
						{
							case "aranya":
										if(presa.GetComponentInParent<Control_Aranya>().atacantes > 0)
										{
											presa.GetComponentInParent<Control_Aranya>().atacantes--;
										}
									break;
							case "gusano":
							
										if(presa.GetComponentInParent<Control_Gusano>().atacantes > 0)
										{
											presa.GetComponentInParent<Control_Gusano>().atacantes--;
										}
									break;
							case "avispa":
										if(presa.GetComponentInParent<Control_Avispa>().atacantes > 0)
										{
											presa.GetComponentInParent<Control_Avispa>().atacantes--;
										}
									break;
						}
					}
				
					// Making the ant a child carries it along with the wasp; it gets status 9.
					presa.transform.parent = transform;
					presa.gameObject.GetComponent<Control_Hormiga>().status = 9;

					acecho = false;

					vuelta_avispero();
					
					mirar();
				}

				if(presa == null || presa.GetComponent<Control_Hormiga>().status == 5) 
				{
					// The ant is let go, so it is not taken or paid for at the nest.
					presa = null;
					acecho = false;
					vuelta_avispero();					
					mirar();					
				}

				break;

			default:
				break;
		}

		// While the panel is open it tracks the wasp, and after satk seconds both panels close.
		if(atkintf && Mundo_Juego.instance.get_panelatk_status())
		{
			Mundo_Juego.instance.set_panel_atk_position(new Vector3(transform.position.x + 1.0f, transform.position.y + 2.0f, transform.position.z));
			Mundo_Juego.instance.set_panel_noatk_position(new Vector3(transform.position.x - 1.0f, transform.position.y + 2.0f, transform.position.z));

			timeratk += (1 * Time.deltaTime);
			if (timeratk >= satk) 
			{
				Mundo_Juego.instance.set_panel_atk(false);
				Mundo_Juego.instance.set_panel_noatk(false);
				timeratk = 0.0f;
				atkintf = false;
			}
		}

		if(icoatk != null && icoatk.active) 
		{
			icoatk.transform.position = new Vector3(transform.position.x - 1.0f, transform.position.y + 1.0f, transform.position.z);
		}

		// Clamping can reset st_avispa to 1 whatever the current state.
		control_margenes();

		if(caminar)
		{
			control_altura();
		}

		transform.position = Vector3.MoveTowards(transform.position, targetPosition, vel_avisp * Time.deltaTime);
	}

	/// <summary>
	/// Walking sets caminar, which makes Update hold the wasp 0.5 above the terrain, at speed 1.5.
	/// </summary>
	private void andar()
	{
		caminar = true;
		GetComponent<Animation>().Stop("vuela");
		GetComponent<Animation>().Play("camina");
		vel_avisp = vel_camina;
	}

	/// <summary>
	/// Flying clears caminar, which stops the ground snapping, and restores speed 6.
	/// </summary>
	private void volar()
	{
		caminar = false;
		GetComponent<Animation>().Stop("camina");
		GetComponent<Animation>().Play("vuela");
		vel_avisp = vel_volando;
	}

	/// <summary>
	/// Sends the wasp back to the nest in flight (state 3); if ataque is set it is cleared and the
	/// attack icon destroyed.
	/// </summary>
	private void vuelta_avispero() 
	{
		volar();

		st_avispa = 3;
		targetPosition = avispero.transform.position;	

		if(ataque)
		{
			ataque = false;
			
			if(icoatk != null)
			{
				Destroy(icoatk);
			}
		}
	}

	/// <summary>
	/// Fills up to 10 slots, foods first and then materials, and with 70% chance returns one slot
	/// chosen uniformly; for example 3 foods and 12 materials give 3 foods and 7 materials, each
	/// chosen 7% of the time, while no targets give null.
	/// </summary>
	private GameObject decision_avispa()
	{
		GameObject[] objetivos = new GameObject[10];

		for(int i = 0; i < 10; i++) 
		{
			objetivos[i] = null;
		}

		int k = 0;
		int l;

		for(int j = 0; j < comidas.Length; j++)
		{
			if(k < objetivos.Length) 
			{
				objetivos[k] = comidas[j];
				k++;
			}
		}

		for(int j = 0; j < materiales.Length; j++)
		{
			if(k < objetivos.Length) 
			{
				objetivos[k] = materiales[j];
				k++;
			}
		}

		int prob = Random.Range(0,100);

		if(k > 0 &&  prob < 70)
		{
			l = Random.Range(0, k);
			return objetivos[l];
		}
		else
		{
			return null;
		}	
	}

	/// <summary>
	/// Like the spider's search but skips ants already marcada, and a found ant is taken only 25%
	/// of the time; a taken ant is marked, so later wasp searches pass it over.
	/// </summary>
	private GameObject buscar_presa()
	{
		ocerca = null;
		float minDist = Mathf.Infinity;
		presas = GameObject.FindGameObjectsWithTag("hormiga");

		foreach (GameObject gObj in presas) 
		{		
			if (gObj.transform.parent == null &&  gObj.GetComponent<Control_Hormiga>().marcada == false && gObj.GetComponent<Control_Hormiga>().status < 5)
			{				
				Vector3 diff = gObj.transform.position - transform.position;
				float curDist = diff.sqrMagnitude;
				
				if (curDist < minDist)
				{
					ocerca = gObj;
					minDist = curDist;
				}
			}
		}

		if(minDist < distcaza && Random.Range(0, 100) < 25)
		{
			ocerca.GetComponent<Control_Hormiga>().marcada = true;
			return ocerca;
		}

		return null;
	}

	/// <summary>
	/// Picks a point in a cube of half-width rango, with y clamped to the world heights 1 to 5; for
	/// example a wasp at y 4.5 that rolls 7.2 gets 5.
	/// </summary>
	private void destino_aleatorio(float rango)
	{
		dest2.x = Random.Range(transform.position.x - rango, transform.position.x + rango);     
		dest2.z = Random.Range(transform.position.z - rango, transform.position.z + rango);
		dest2.y = Random.Range(transform.position.y - rango, transform.position.y + rango);      

		if(dest2.y < 1) 
		{
			dest2.y = 1;
		}

		if(dest2.y > 5)
		{
			dest2.y = 5;
		}

		targetPosition.x = dest2.x;
		targetPosition.y = dest2.y;
		targetPosition.z = dest2.z;
	

	}

	private void mirar() 
	{
		transform.LookAt(targetPosition);
	}

	private void control_altura()
	{
		transform.position = new Vector3(transform.position.x, Terrain.activeTerrain.SampleHeight(transform.position) + 0.5f, transform.position.z);
	}

	/// <summary>
	/// Keeps target x and z within 0 and the terrain size, and any correction sends the wasp back
	/// to state 1.
	/// </summary>
	private void control_margenes()
	{
		if(targetPosition.x < 0)
		{
			targetPosition.x = 0;
			st_avispa = 1;
		}

		if(targetPosition.x > Terrain.activeTerrain.terrainData.size.x)
		{
			targetPosition.x =  Terrain.activeTerrain.terrainData.size.x;
			st_avispa = 1;
		}

		if(targetPosition.z < 0)
		{
			targetPosition.z = 0;
			st_avispa = 1;
		}

		if(targetPosition.z > Terrain.activeTerrain.terrainData.size.z)
		{
			targetPosition.z = Terrain.activeTerrain.terrainData.size.z;
			st_avispa = 1;
		}
	}

	/// <summary>
	/// A click opens both panels beside the wasp and starts a two-second timer that Update counts
	/// down.
	/// </summary>
	void OnMouseDown()
    {
		Mundo_Juego.instance.set_panel_atk(true);
		Mundo_Juego.instance.set_panel_noatk(true);

		Mundo_Juego.instance.set_panel_atk_position(new Vector3(transform.position.x + 1.0f, transform.position.y + 2.0f, transform.position.z));
		Mundo_Juego.instance.set_panel_noatk_position(new Vector3(transform.position.x - 1.0f, transform.position.y + 2.0f, transform.position.z));

		satk = 2;
		atkintf = true;
    }
}
