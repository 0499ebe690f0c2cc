/*
 * Runs one spider as a state machine held in st_aranya, stepped once per frame from Update: 1
 * picks a random nearby point, 2 walks to it, 3 hunts the nearest free ant, 5 eats it, and 4
 * reacts to being bitten by ants. Hunger counts down one unit per second and forces the hunt, and
 * each meal refills it and grows a young spider. After the switch, each frame clamps the
 * destination to the terrain, moves toward it and snaps the height to the ground. Adults lay eggs
 * on a timer while the world's spider count is under its limit, and a click opens an attack panel
 * that follows the spider for two seconds.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Control_Aranya : MonoBehaviour 
{
	private static GameObject terreno;

	public byte st_aranya;
	public byte edad;
	public bool ataque;
	public bool atkintf;
	public byte atacantes;
	public GameObject presa;
	public GameObject icoatk;
	public float max_vel = 2.0f;
	public float vel_aranya = 2.0f;
	
	private int max_vida = 5000;
	private int vida = 5000;
	/// <summary>
	/// Compared with a squared distance in buscar_presa, so ants are hunted within about 8.06 units
	/// (8.06² ≈ 65).
	/// </summary>
	private int distcaza = 65;

	private float hambre;
	private Vector3 destino;
	/// <summary>
	/// Also compared with a squared distance: the spider stops to eat once within 1 unit of the
	/// ant.
	/// </summary>
	private int distcuerpo = 1;
	private GameObject ocerca;
	private GameObject[] presas;
	private Vector3 destpost;
	private Vector3 dest2;
	private float tiempo_comiendo;
	private float resta_time;
	private Transform ringEffect;
	private float innerRadius = 0.5f;
	private float outerRadius = 1.5f;
	private float timer;
	private int secs;
	private int secs2;
	private int secs3;
	private float timeratk;
	private int satk;
	private bool huevo;
	private bool puesta;
	private float tam_arana;
	private float distpresa;
	private Transform oAux;
	private Color color;
	private GameObject origh;
	private GameObject ohuevo;
	private GameObject newarana;

	void Start()
	{
		
		ataque = false;
		atkintf = false;
		atacantes = 0;
		timer = 0.0f;
		timeratk = satk = 0;
		presa = null;
		huevo = puesta = false;

		// The egg template child stays hidden; egg laying clones it and activates only the clone.
		transform.Find("huevo_arana").gameObject.SetActive(false);
		transform.position = new Vector3(transform.position.x, Terrain.activeTerrain.SampleHeight(transform.position), transform.position.z);

		destpost = transform.position;
		mirar();
		// Hunger drops by one per second, so a new spider starts hunting after about 250 seconds.
		hambre = 250.0f;

		st_aranya = 1;
		terreno = GameObject.Find("Terrain");

		// Integer Random.Range excludes its upper bound: an egg appears after 10 to 79 seconds and
		// is dropped 5 to 14 seconds later.
		secs = Random.Range(10,80);
		secs2 = Random.Range(5,15);

		// Lifting and crouching hold their last pose, while eating and walking loop.
		GetComponent<Animation>()["levanta"].wrapMode = WrapMode.ClampForever;
		GetComponent<Animation>()["agacha"].wrapMode = WrapMode.ClampForever;
		GetComponent<Animation>()["comer"].wrapMode = WrapMode.Loop;
		GetComponent<Animation>()["camina"].wrapMode = WrapMode.Loop;
		GetComponent<Animation>().Play("camina", PlayMode.StopAll);
	}

	void Update () 
	{
		switch (st_aranya) 
		{   
			case 1:
				destpost = destino_aleatorio(8);
				mirar();
				st_aranya = 2;
				break;

			case 2:
				// Arrival means the rounded x and z both match; for example a position of 12.4 and
				// a goal of 11.6 both round to 12.
				if (Mathf.Round(transform.position.x) == Mathf.Round(destpost.x)  && Mathf.Round(transform.position.z) == Mathf.Round(destpost.z)) 
				{
					st_aranya = 1;
				}
				break;

			case 3:
				// The search repeats every frame, so destpost follows the ant as it moves.
				presa = buscar_presa();
				if (presa != null) 
				{
					destpost = presa.transform.position;
					mirar();
					distpresa = calc_dist_presa();
					// Within reach the spider stops in place, sets the ant to status 5, detaches
					// it from any parent and eats for three seconds.
					if (distpresa < distcuerpo) {
						destpost = transform.position;
						presa.GetComponent<Control_Hormiga>().status = 5;
						st_aranya = 5;
						tiempo_comiendo = Time.time + 3;
						presa.transform.parent = null;
						presa.transform.parent = null;

						GetComponent<Animation>().Play("levanta", PlayMode.StopAll);
						GetComponent<Animation>().PlayQueued("comer", QueueMode.CompleteOthers);
					}
				}
				else 
				{
					// With no ant in range it wanders again, and hunger is reset to 250, so the
					// next search comes about 250 seconds later.
					st_aranya = 1;
					hambre = 250;
				}
				break;

			case 4:

				// A bite while eating gives the held ant back with status 1.
				if(presa != null)
				{
					presa.GetComponent<Control_Hormiga>().status = 1;
					presa = null;
				}

				tam_arana = transform.localScale.x;

				// The count of biting ants, checked against the spider's x scale, decides whether
				// the spider is dragged to the ant home at ant speed or returns to state 1 at 0.5
				// speed (one or two ants) or 0 (three or four); for example scale 0.65 escapes two
				// ants but is dragged by three, and five or more drag any size.
				switch(atacantes)
				{
					case 0:
						st_aranya = 1;
						vel_aranya = max_vel;
						break;
					case 1:
						if(tam_arana < 0.5f)
						{
							destpost = Mundo_Juego.instance.get_home_position();
							vel_aranya =  Mundo_Juego.instance.get_vel_hormiga();
						}
						else
						{
							st_aranya = 1;
							vel_aranya = 0.5f;
						}
						break;
					case 2:
						if(tam_arana < 0.6f)
						{
							destpost = Mundo_Juego.instance.get_home_position();
							vel_aranya =  Mundo_Juego.instance.get_vel_hormiga();
						}
						else
						{
							st_aranya = 1;
							vel_aranya = 0.5f;
						}
						break;
					case 3:
						if(tam_arana < 0.7f)
						{
							destpost = Mundo_Juego.instance.get_home_position();
							vel_aranya =  Mundo_Juego.instance.get_vel_hormiga();
						}
						else
						{
							st_aranya = 1;
							vel_aranya = 0f;
						}
						break;
					case 4:
						if(tam_arana < 0.8f)
						{
							destpost = Mundo_Juego.instance.get_home_position();
							vel_aranya =  Mundo_Juego.instance.get_vel_hormiga();
						}
						else
						{
							st_aranya = 1;
							vel_aranya = 0f;
						}
						break;
					default:
						destpost = Mundo_Juego.instance.get_home_position();
						vel_aranya =  Mundo_Juego.instance.get_vel_hormiga();
						break;
				}

				// Once dragged to the home position, the attached ants are freed, and if ataque is
				// set the spider count drops and the colony gets 50 food for a spider under 0.75
				// scale or 100 otherwise.
				Vector3 casapos = Mundo_Juego.instance.get_home_position();
				if (Mathf.Round(transform.position.x) == Mathf.Round(casapos.x)  && Mathf.Round(transform.position.z) == Mathf.Round(casapos.z)) {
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

						if(Mundo_Juego.instance.get_numarac() > 0)
						{
							Mundo_Juego.instance.sub_numarac(1);
						}

						if(tam_arana < 0.75f)
						{
							Mundo_Juego.instance.add_food(50);
						}
						else
						{
							Mundo_Juego.instance.add_food(100);
						}
					}

					ataque = false;

					if(presa != null)
					{
						presa.GetComponent<Control_Hormiga>().marcada = false;
					}
					
					// Destruction is delayed one second; ataque is already cleared, so later
					// frames in this state pay nothing more.
					Destroy(gameObject, 1);

					if(icoatk != null)
					{
						Destroy(icoatk);
					}
				}
				break;

			case 5:
				
				resta_time = tiempo_comiendo - Time.time;

				if (resta_time < 0) 
				{
					GetComponent<Animation>().Play("agacha", PlayMode.StopAll);
					GetComponent<Animation>().PlayQueued("camina", QueueMode.CompleteOthers);

					Destroy(presa);

					// A meal adds 250 to 1499 units of hunger, that many seconds before the next
					// hunt.
					hambre += Random.Range(250, 1500);

					st_aranya = 1;

					// Young spiders grow 0.1 on x, y and z per meal until x reaches 1; the next meal
					// after that sets edad to 2, which enables egg laying.
					if(edad < 2) {
						if(transform.localScale.x < 1)
						{
							transform.localScale =  new Vector3(transform.localScale.x + 0.1f, transform.localScale.y + 0.1f, transform.localScale.z + 0.1f);
						}
						else 
						{
							edad = 2;
						}
					}
				}
				break;

			default:
				break;
		}

		if (hambre > 0) {
			hambre -= (1 * Time.deltaTime);
		}

		// Hunger never interrupts eating or the bitten state; in any other state reaching zero
		// starts the hunt.
		if (hambre <= 0 && st_aranya != 5 && st_aranya != 4) 
		{
			st_aranya = 3;
		}

		// Clamping runs before the move, so the spider never heads off the terrain.
		control_margenes();
		transform.position = Vector3.MoveTowards(transform.position, destpost, vel_aranya * Time.deltaTime);
		control_altura();

		// huevo marks an egg held as a child: after secs seconds a clone of the hidden template is
		// attached, after secs2 more seconds it is detached and left in the world, and the cycle
		// starts again.
		if(edad > 1 && Mundo_Juego.instance.get_numarac() < Mundo_Juego.instance.get_maxarac())
		{
			if(!huevo)
			{
				timer += (1 * Time.deltaTime);

				if (timer >= secs) 
				{
					timer = 0.0f;

					origh = transform.Find("huevo_arana").gameObject;

					ohuevo = Instantiate(origh, origh.transform.position, origh.transform.rotation);
				
					ohuevo.transform.parent = transform;
					ohuevo.SetActive(true);
					
					huevo = true;
				}
			}
			else
			{
				if(!puesta)
				{
					timer += (1 * Time.deltaTime);

					if (timer >= secs2) 
					{
						timer = 0.0f;
						ohuevo.transform.parent = null;
						huevo = false;
					}
				}
			}
		}

		// While the panel is open it tracks the spider, and after satk seconds both panels close.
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

		// The attack icon follows one unit to the side and one above.
		if(icoatk != null && icoatk.active) 
		{
			icoatk.transform.position = new Vector3(transform.position.x - 1.0f, transform.position.y + 1.0f, transform.position.z);
		}

    }

	private float calc_dist_presa() 
	{
		float distpresa = (transform.position - destpost).sqrMagnitude;	

		return distpresa;
	}

	private int check_enemigos()
	{
		// Counts colliders within 2 units named hormiga, but only the first unbroken run of them
		// in the returned array; any other collider after that run ends the count.
		Collider[] hitColliders = Physics.OverlapSphere(transform.position, 2f);
		
		int i = 0;
		int num = 0;
		while (i < hitColliders.Length) 
		{ 
			if(hitColliders[i].gameObject.name != "hormiga")
			{
				i++;
				continue;
			}
			else
			{
				break;
			}
		}
		
		while (i < hitColliders.Length && hitColliders[i].gameObject.name == "hormiga")
		{
			i++;
			num++;
		}

		return num;

	}

	private void control_altura()
	{
		// Keeps the spider 0.5 above the terrain surface.
		transform.position = new Vector3(transform.position.x, Terrain.activeTerrain.SampleHeight(transform.position) + 0.5f, transform.position.z);
	}

	private void mirar() 
	{
		transform.LookAt(destpost);
	}

	private Vector3 destino_aleatorio(int rango)
	{
		// Picks a point in a square of half-width rango around the spider, at terrain height.
		dest2.x = Random.Range(transform.position.x - rango, transform.position.x + rango);     
		dest2.z = Random.Range(transform.position.z - rango, transform.position.z + rango);
		dest2.y = Terrain.activeTerrain.SampleHeight(dest2);
		return dest2;
	}

	private void control_margenes()
	{
		// Keeps destination x and z within 0 and the terrain size; any correction also sends the
		// spider back to state 1 to pick a new wander point.
		if(destpost.x < 0)
		{
			destpost.x = 0;
			st_aranya = 1;
		}
		
		if(destpost.x > Terrain.activeTerrain.terrainData.size.x)
		{
			destpost.x =  Terrain.activeTerrain.terrainData.size.x;
			st_aranya = 1;
		}
		
		if(destpost.z < 0)
		{
			destpost.z = 0;
			st_aranya = 1;
		}
		
		if(destpost.z > Terrain.activeTerrain.terrainData.size.z)
		{
			destpost.z = Terrain.activeTerrain.terrainData.size.z;
			st_aranya = 1;
		}
	}

	private void mordida(byte mordis)
    {

		// Each bite removes 0 to 255 from a life of 5000.
		vida -= mordis;

    	if(vida <= 0)
		{
			// If the spider dies while eating, its ant is set to status 4.
			if(st_aranya == 5 && presa != null) 
			{
				presa.GetComponent<Control_Hormiga>().status = 4;
			}

			Destroy(gameObject);
			Mundo_Juego.instance.sub_numarac(1);
		}
		// Any bite switches to state 4, after the eating state has been read above.
		st_aranya = 4;
    }

	private GameObject buscar_presa()
	{
		ocerca = null;
		float minDist = Mathf.Infinity;
		// Picks the nearest ant that has no parent and a status below 5, regardless of marcada,
		// and marks it; with no candidate minDist stays infinite and null is returned.
		presas = GameObject.FindGameObjectsWithTag("hormiga");

		foreach (GameObject gObj in presas) 
		{		
			if (gObj.transform.parent == null &&  gObj.GetComponent<Control_Hormiga>().status < 5)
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

		if(minDist < distcaza)
		{
			ocerca.GetComponent<Control_Hormiga>().marcada = true;
			return ocerca;
		}

		return null;
	}
	
	void OnMouseDown()
    {
		// A click opens both panels beside the spider and starts a two-second timer that Update
		// counts down.
		Mundo_Juego.instance.set_panel_atk(true);
		Mundo_Juego.instance.set_panel_noatk(true);
		
		Mundo_Juego.instance.set_panel_atk_position(new Vector3(transform.position.x + 1.0f, transform.position.y + 2.0f, transform.position.z));
		Mundo_Juego.instance.set_panel_noatk_position(new Vector3(transform.position.x - 1.0f, transform.position.y + 2.0f, transform.position.z));

		satk = 2;		
		atkintf = true;		
    }
}
