/*
 * The settings button opens and closes the configuration panel through Mundo_Juego, and does
 * nothing while Mundo_Juego.instance.salir is true. Opening fills the graphics, ant and sound
 * buttons from the saved PlayerPrefs, translates the fixed labels into the language in
 * Simpant.instance.lenguaje, and pauses the game with Time.timeScale = 0. Closing only hides the
 * panel and sets the time scale back to 1. The labels match what Canvas_Conf_Sombras,
 * Canvas_Conf_MaxHormi and Canvas_Conf_Son write when their buttons are clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class Configuracion : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnMouseDown()
    {
        // While salir is set, clicks are ignored and the panel state and time scale stay as they
        // are.
        if (!Mundo_Juego.instance.salir)
        {
            if (!Mundo_Juego.instance.get_canvasconf_status())
            {
                Mundo_Juego.instance.set_canvasconf_status(true);
                // The labels are filled before the translation, and both run only when the panel
                // opens, so a language change shows on the next open.
                cargar_conf();
                traducir_canvas_conf();
                // A time scale of 0 stops physics and anything driven by Time.deltaTime;
                // Canvas_Conf_OK also sets it back to 1 when it closes the panel.
                Time.timeScale = 0;
            }
            else
            {
                // A second click closes the panel and resumes time.
                Mundo_Juego.instance.set_canvasconf_status(false);
                Time.timeScale = 1;
            }
        }
    }
    private void cargar_conf()
    {
        // GetInt returns 0 for a missing key, so on first run graficos 0 leaves the graphics label
        // as it is and sonido 0 shows "Off".
        int graficos = PlayerPrefs.GetInt("graficos");
        int maxants = PlayerPrefs.GetInt("maxants");
        int sonido = PlayerPrefs.GetInt("sonido");
        ajusta_texto_graficos(graficos);
        ajusta_texto_maxants(maxants);
        ajusta_texto_sonido(sonido);
    }

    private void ajusta_texto_maxants(int maxants)
    {
        // The count comes from the live multiplier, not the saved value: mulmaxants 3 shows "18".
        Mundo_Juego.instance.CanvasConf.transform.Find("ButtonMaxHormi").GetComponentInChildren<Text>().text = "" + (Mundo_Juego.instance.mulmaxants * 6);
    }

    private void ajusta_texto_sonido(int sonido)
    {
        // Only 0 means off; any other saved value, such as 1, shows "On".
        if (sonido == 0)
        {
            Mundo_Juego.instance.CanvasConf.transform.Find("ButtonSon").GetComponentInChildren<Text>().text = "Off";
        }
        else
        {
            Mundo_Juego.instance.CanvasConf.transform.Find("ButtonSon").GetComponentInChildren<Text>().text = "On";
        }
    }

    /// <summary>
    /// graficos is a saved quality level and gets the same labels Canvas_Conf_Sombras uses; an
    /// unknown language leaves the label unchanged.
    /// </summary>
    private void ajusta_texto_graficos(int graficos)
    {
        byte lenguaje = Simpant.instance.lenguaje;
        switch (lenguaje)
        {
            case 0://Catalan
                switch (graficos)
                {
                    // Level 2 and levels not listed leave whatever text the button already has.
                    case 2: break;
                    case 1: Mundo_Juego.instance.CanvasConf.transform.Find("ButtonGraf").GetComponentInChildren<Text>().text = "Baix"; break;
                    case 3: Mundo_Juego.instance.CanvasConf.transform.Find("ButtonGraf").GetComponentInChildren<Text>().text = "Normal"; break;
                    case 4: Mundo_Juego.instance.CanvasConf.transform.Find("ButtonGraf").GetComponentInChildren<Text>().text = "Alt"; break;
                    case 5: Mundo_Juego.instance.CanvasConf.transform.Find("ButtonGraf").GetComponentInChildren<Text>().text = "Ultra"; break;
                }
                break;
            case 1://Espanol
                switch (graficos)
                {
                    case 2: break;
                    case 1: Mundo_Juego.instance.CanvasConf.transform.Find("ButtonGraf").GetComponentInChildren<Text>().text = "Bajo"; break;
                    case 3: Mundo_Juego.instance.CanvasConf.transform.Find("ButtonGraf").GetComponentInChildren<Text>().text = "Normal"; break;
                    case 4: Mundo_Juego.instance.CanvasConf.transform.Find("ButtonGraf").GetComponentInChildren<Text>().text = "Alto"; break;
                    case 5: Mundo_Juego.instance.CanvasConf.transform.Find("ButtonGraf").GetComponentInChildren<Text>().text = "Ultra"; break;
                }
                break;
            case 2://Ingles
                switch (graficos)
                {
                    case 2: break;
                    case 1: Mundo_Juego.instance.CanvasConf.transform.Find("ButtonGraf").GetComponentInChildren<Text>().text = "Low"; break;
                    case 3: Mundo_Juego.instance.CanvasConf.transform.Find("ButtonGraf").GetComponentInChildren<Text>().text = "Normal"; break;
                    case 4: Mundo_Juego.instance.CanvasConf.transform.Find("ButtonGraf").GetComponentInChildren<Text>().text = "High"; break;
                    case 5: Mundo_Juego.instance.CanvasConf.transform.Find("ButtonGraf").GetComponentInChildren<Text>().text = "Ultra"; break;
                }
                break;
        }
    }

    /// <summary>
    /// Each Find looks only at direct children of CanvasConf by exact name, so every label named
    /// here must exist there or the lookup returns null. An unknown language value leaves every
    /// label untranslated.
    /// </summary>
    private void traducir_canvas_conf()
    {
        switch (Simpant.instance.lenguaje)
        {
            case 0://Catalan
                // Plain labels carry Text on themselves, while buttons keep it on a child, hence
                // GetComponent here and GetComponentInChildren for the buttons.
                Mundo_Juego.instance.CanvasConf.transform.Find("Cabecera").GetComponent<Text>().text = "Configuracio";
                Mundo_Juego.instance.CanvasConf.transform.Find("Graficos").GetComponent<Text>().text = "Grafics";
                Mundo_Juego.instance.CanvasConf.transform.Find("Hormigas").GetComponent<Text>().text = "Formigues";
                Mundo_Juego.instance.CanvasConf.transform.Find("Dificultad").GetComponent<Text>().text = "Dificultat -!Soon!-";
                Mundo_Juego.instance.CanvasConf.transform.Find("Sonido").GetComponent<Text>().text = "So";
                Mundo_Juego.instance.CanvasConf.transform.Find("ButtonVolver").GetComponentInChildren<Text>().text = "Tornar...";
                Mundo_Juego.instance.CanvasConf.transform.Find("ButtonSalir").GetComponentInChildren<Text>().text = "[Misio]";
                break;
            case 1://Espanol
                Mundo_Juego.instance.CanvasConf.transform.Find("Cabecera").GetComponent<Text>().text = "Configuracion";
                Mundo_Juego.instance.CanvasConf.transform.Find("Graficos").GetComponent<Text>().text = "Graficos";
                Mundo_Juego.instance.CanvasConf.transform.Find("Hormigas").GetComponent<Text>().text = "Hormigas";
                Mundo_Juego.instance.CanvasConf.transform.Find("Dificultad").GetComponent<Text>().text = "Dificultad -!Soon!-";
                Mundo_Juego.instance.CanvasConf.transform.Find("Sonido").GetComponent<Text>().text = "Sonido";
                Mundo_Juego.instance.CanvasConf.transform.Find("ButtonVolver").GetComponentInChildren<Text>().text = "Volver...";
                Mundo_Juego.instance.CanvasConf.transform.Find("ButtonSalir").GetComponentInChildren<Text>().text = "[Mision]";
                break;
            case 2://Ingles
                Mundo_Juego.instance.CanvasConf.transform.Find("Cabecera").GetComponent<Text>().text = "Configuration";
                Mundo_Juego.instance.CanvasConf.transform.Find("Graficos").GetComponent<Text>().text = "Graphics";
                Mundo_Juego.instance.CanvasConf.transform.Find("Hormigas").GetComponent<Text>().text = "Ants";
                Mundo_Juego.instance.CanvasConf.transform.Find("Dificultad").GetComponent<Text>().text = "Difficulty -!Soon!-";
                Mundo_Juego.instance.CanvasConf.transform.Find("Sonido").GetComponent<Text>().text = "Sound";
                Mundo_Juego.instance.CanvasConf.transform.Find("ButtonVolver").GetComponentInChildren<Text>().text = "Return...";
                // The English branch uses the same "[Mision]" text as the Spanish one.
                Mundo_Juego.instance.CanvasConf.transform.Find("ButtonSalir").GetComponentInChildren<Text>().text = "[Mision]";
                break;
        }
    }
}
