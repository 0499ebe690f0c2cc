/*
 * Prepares the mission-selection screen: it localizes the loading and advert texts, hides the
 * loading text and the gift plane, and shows the gift plane once recompensa becomes true.
 */
using UnityEngine;

public class InitScrMision : MonoBehaviour {
	public static InitScrMision instance;
	public GameObject planeRegalo;
	GameObject objload;
	GameObject nivel1;
	GameObject bannerads;
	public bool recompensa;

	// Use this for initialization
	void Start () {
		recompensa=false;
		planeRegalo=GameObject.Find("planeRegalo");
		objload=GameObject.Find("Loading");
		bannerads=GameObject.Find("BannerAds");

		// Codes 0, 1 and 2 give Catalan, Spanish and English; other codes leave the texts as they
		// are.
		if (Simpant.instance.lenguaje==0)
		{
			objload.GetComponent<TextMesh>().text="Carregant...";
			bannerads.GetComponentInChildren<TextMesh>().text="Desbloquejar nou nivell (Anunci)";
		}

		if (Simpant.instance.lenguaje==1)
		{
			objload.GetComponent<TextMesh>().text="Cargando...";
			bannerads.GetComponentInChildren<TextMesh>().text="Desbloquear nuevo nivel (Ver Anuncio)";
		}

		if (Simpant.instance.lenguaje==2)
		{
			objload.GetComponent<TextMesh>().text="Loading...";
			bannerads.GetComponentInChildren<TextMesh>().text="Unlock new level (see ADS)";
		}

		objload.SetActive(false);                   // Hide "Loading" Sentence
		planeRegalo.SetActive(false);
	}

	void Awake()
	{
		// Keeps the first instance; a later duplicate removes only this component, not its
		// GameObject.
		if (instance == null)
			instance = this;

		else Destroy(this);
	}


	// Update is called once per frame
	void Update () {

		// Nothing here hides the plane again, so once recompensa is set it stays shown.
		if (recompensa)
		{
			planeRegalo.SetActive(true);
		}
	}
}
