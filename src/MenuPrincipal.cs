/*
 * Sets up the main menu: it restores saved graphics and ant settings from PlayerPrefs, finds the
 * menu's text objects by name, hides the internet notice and the erase warning, and writes every
 * label in the chosen language.
 */
using UnityEngine;

public class MenuPrincipal : MonoBehaviour {
	public static MenuPrincipal instance;
	public GameObject intads;
	public GameObject aviso;
	GameObject objnew;
	GameObject objcont;
	GameObject objcre;
	GameObject objquit;
	GameObject objsoundon;
	GameObject objsoundoff;
	GameObject objsound;

	// Use this for initialization
	void Start() {
		// Can run before the lookups because it only touches PlayerPrefs and quality settings.
		comprobar_opciones_guardadas();
		objnew=GameObject.Find("Play");
		objcont=GameObject.Find("New Game");
		
		objcre=GameObject.Find("Credits");
		objquit=GameObject.Find("Quit Game");
		intads=GameObject.Find("internetads");
		// These are found while still active, since GameObject.Find skips inactive objects; they
		// are hidden right after.
		aviso=GameObject.Find("avisonewgame");

		intads.SetActive(false);
		aviso.SetActive(false);

		Traduce_Menu();
	}

	public void Awake()
    {
        if (instance == null)
            instance = this;

        else Destroy(this);
    }

	// Update is called once per frame
	void Update () {
	}

	void comprobar_opciones_guardadas(){
		// Caracteristicas del grafico (maxima,etc...)
		int gcopiado;

		// A missing key reads as 0, so 0 means unset and is replaced by quality level 3, which is
		// saved for later runs.
		gcopiado = PlayerPrefs.GetInt("graficos");
		if (gcopiado == 0)
		{
			gcopiado=3;
			PlayerPrefs.SetInt("graficos", gcopiado);
		}
		
		QualitySettings.SetQualityLevel(gcopiado);


		// Same default rule: an absent or zero maxants becomes 1.
		if(PlayerPrefs.GetInt("maxants")==0)
			PlayerPrefs.SetInt("maxants",1);
	}

	/// <summary>
	/// Relies on the fields filled in Start, so calling it earlier would dereference null;
	/// languages 0, 1 and 2 are Catalan, Spanish and English.
	/// </summary>
	public void Traduce_Menu()
	{
		if (Simpant.instance.lenguaje==0)
		{
			objnew.GetComponent<TextMesh>().text="Jugar";
			objcont.GetComponent<TextMesh>().text="Nou Joc";
			objcre.GetComponent<TextMesh>().text="Credits";
			objquit.GetComponent<TextMesh>().text="Sortir del Joc";
			intads.GetComponent<TextMesh>().text="La versio gratis requereix internet";
			aviso.GetComponent<TextMesh>().text="Prem de nou per esborrar el progres...";
		}

		if (Simpant.instance.lenguaje==1)
		{
			objnew.GetComponent<TextMesh>().text="Jugar";
			objcont.GetComponent<TextMesh>().text="Nuevo Juego";
			objcre.GetComponent<TextMesh>().text="Creditos";
			objquit.GetComponent<TextMesh>().text="Salir del Juego";
			intads.GetComponent<TextMesh>().text="La version gratuita requiere internet";
			aviso.GetComponent<TextMesh>().text="Pulsa de nuevo para borrar el progreso...";
		}

		if (Simpant.instance.lenguaje==2)
		{
			objnew.GetComponent<TextMesh>().text="Play";
			objcont.GetComponent<TextMesh>().text="New Game";
			objcre.GetComponent<TextMesh>().text="Credits";
			objquit.GetComponent<TextMesh>().text="Quit Game";
			intads.GetComponent<TextMesh>().text="Free version requires internet";
			aviso.GetComponent<TextMesh>().text="Push again to erase your progress...";
		}
	}

}
