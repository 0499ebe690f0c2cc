using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Wasp nest that spawns a wasp every 10 seconds while it has food, up to 6 wasps.
/// </summary>
public class Ctrl_Avispero : MonoBehaviour
{
	public static Ctrl_Avispero instance;

	float tempor;
	public static int tot_avispas;
	public static int comida;
	public static int materiales;
	public static int coste_avisp;
	static GameObject avisp;
	static GameObject firstavisp;	// first wasp
	static GameObject nextavisp;	// next wasps

	// Use this for initialization

	void Awake()
	{
		// Only the first nest becomes the shared instance; a later copy removes this component.
		if (instance == null)
			instance = this;

		else Destroy(this);
	}

	void Start()
	{
		comida = 0;
		materiales = 0;

		avisp = GameObject.Find("avispa_original");
		// The template wasp is hidden so that only its clones act as wasps.
		avisp.SetActive(false);
		firstavisp = Instantiate(avisp,this.gameObject.transform.position,avisp.transform.rotation) as GameObject;
		firstavisp.name = "avispa";
		firstavisp.SetActive(true);
		tot_avispas = 1;
		// The first spawn check comes 5 seconds after start, then every 10 seconds.
		tempor = Time.time + 5;
		coste_avisp = 10;
	}

	// Update is called once per frame
	void Update()
	{
		// Comprueba tiempo para crear nueva avispa
		if (tempor - Time.time < 0)
		{
			crear_avispa();
			// Se reinicia el timer para la próxima avispa
			tempor = Time.time + 10;
		}
	}

	void crear_avispa()
	{
		// Comprueba total de Avispas y comida de la colonia
		if (tot_avispas < 6 && comida - coste_avisp > 0) {
			// Crea nueva avispa
			nextavisp = Instantiate(avisp, this.gameObject.transform.position, avisp.transform.rotation) as GameObject;
			nextavisp.SetActive(true);
			nextavisp.name = "avispa";
			tot_avispas++;
			comida -= coste_avisp;
		}		
	}

	public int num_avispas()
	{
		return tot_avispas;
	}

	public void addfood(int food)
	{
		comida += food;
	}

	public void addcargo(int cargo)
	{
		materiales += cargo;
	}

}
