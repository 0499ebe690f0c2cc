/*
 * Runs one button of the level-select screen. On start it loads the saved progress from the
 * PlayerPrefs key "nivel" and colours this button's label green if the level is open or red if it
 * is locked. It also writes every button label in the language chosen by
 * Simpant.instance.lenguaje. A click checks the same progress against the object's name, and if
 * the level is open it sets Simpant.instance.fase and moves the "hormi" object beside the button.
 * The objects found in Start are used without null checks, so they must exist and be active in the
 * scene.
 */
using UnityEngine;

public class Ctr_Level : MonoBehaviour
{
    Color color_ok;
    Color color_nok;
    GameObject nivel1;
    GameObject nivel2;
    GameObject nivel3;
    GameObject nivel4;
    GameObject nivel5;
    GameObject nivel6;
    GameObject nivel7;
    GameObject nivel8;
    GameObject izq;
    GameObject drc;
    GameObject oload;
    GameObject hormiga;
    /// <summary>
    /// Saved progress value: for n from 0 to 6, Levels 1 to n+1 are open; 7 and above opens all
    /// eight. For example, 2 opens Levels 1, 2 and 3.
    /// </summary>
    public int nivel_actual;
    /// <summary>
    /// Recomputed on every click. It stays false when the clicked object's name is outside the open
    /// range for nivel_actual.
    /// </summary>
    public bool pulsable;
    // Use this for initialization
    void Start()
    {
        // GameObject.Find only returns active objects, so these must be active when Start runs.
        hormiga = GameObject.Find("hormi");
        nivel1 = GameObject.Find("Level 1");
        nivel2 = GameObject.Find("Level 2");
        nivel3 = GameObject.Find("Level 3");
        nivel4 = GameObject.Find("Level 4");
        nivel5 = GameObject.Find("Level 5");
        nivel6 = GameObject.Find("Level 6");
        nivel7 = GameObject.Find("Level 7");
        nivel8 = GameObject.Find("Level 8");
        izq = GameObject.Find("Back");
        drc = GameObject.Find("Next");
        // pintar_color_nivel below puts the ant beside the last level passed.
        Simpant.instance.fase = 1;
        
        pulsable = false;
        // On the first run nothing is saved yet, so 0 is stored: only Level 1 is open, and later
        // runs find the key.
        if (PlayerPrefs.HasKey("nivel")) nivel_actual = PlayerPrefs.GetInt("nivel");
        else
        {
            nivel_actual = 0;
            PlayerPrefs.SetInt("nivel", nivel_actual);
        }

        color_ok = Color.green;
        color_nok = Color.red;
        // Runs after color_ok and color_nok are assigned, because it paints with them.
        pintar_color_nivel();
        // Traductor
        if (Simpant.instance.lenguaje == 0)
        {
            // Every button runs this same block, so each instance rewrites all ten labels with
            // identical text. Language values other than 0, 1 and 2 leave the labels as they are
            // in the scene.
            nivel1.GetComponentInChildren<TextMesh>().text = "Nivell 1";
            nivel2.GetComponentInChildren<TextMesh>().text = "Nivell 2";
            nivel3.GetComponentInChildren<TextMesh>().text = "Nivell 3";
            nivel4.GetComponentInChildren<TextMesh>().text = "Nivell 4";
            nivel5.GetComponentInChildren<TextMesh>().text = "Nivell 5";
            nivel6.GetComponentInChildren<TextMesh>().text = "Nivell 6";
            nivel7.GetComponentInChildren<TextMesh>().text = "Nivell 7";
            nivel8.GetComponentInChildren<TextMesh>().text = "Nivell 8";
            izq.GetComponentInChildren<TextMesh>().text = "Tornar";
            drc.GetComponentInChildren<TextMesh>().text = "Llest";
        }
        if (Simpant.instance.lenguaje == 1)
        {
            nivel1.GetComponentInChildren<TextMesh>().text = "Nivel 1";
            nivel2.GetComponentInChildren<TextMesh>().text = "Nivel 2";
            nivel3.GetComponentInChildren<TextMesh>().text = "Nivel 3";
            nivel4.GetComponentInChildren<TextMesh>().text = "Nivel 4";
            nivel5.GetComponentInChildren<TextMesh>().text = "Nivel 5";
            nivel6.GetComponentInChildren<TextMesh>().text = "Nivel 6";
            nivel7.GetComponentInChildren<TextMesh>().text = "Nivel 7";
            nivel8.GetComponentInChildren<TextMesh>().text = "Nivel 8";
            izq.GetComponentInChildren<TextMesh>().text = "Volver";
            drc.GetComponentInChildren<TextMesh>().text = "Listo";
        }
        if (Simpant.instance.lenguaje == 2)
        {
            nivel1.GetComponentInChildren<TextMesh>().text = "Level 1";
            nivel2.GetComponentInChildren<TextMesh>().text = "Level 2";
            nivel3.GetComponentInChildren<TextMesh>().text = "Level 3";
            nivel4.GetComponentInChildren<TextMesh>().text = "Level 4";
            nivel5.GetComponentInChildren<TextMesh>().text = "Level 5";
            nivel6.GetComponentInChildren<TextMesh>().text = "Level 6";
            nivel7.GetComponentInChildren<TextMesh>().text = "Level 7";
            nivel8.GetComponentInChildren<TextMesh>().text = "Level 8";
            izq.GetComponentInChildren<TextMesh>().text = "Back";
            drc.GetComponentInChildren<TextMesh>().text = "Next";
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnMouseDown()
    {
        pulsable = false;
        // Each case k accepts Levels 1 to k+1, the same rule that pintar_color_nivel uses to paint
        // labels green. So for saved values 0 to 8, only green labels accept a click. The default
        // case covers every other value, including 7 and above, and opens everything.
        switch (nivel_actual)
        {
            case 0:
                if (gameObject.name == "Level 1")
                {
                    pulsable = true; // si es el nivel 1 es pulsable
                }

                break;

            case 1:
                if (gameObject.name == "Level 2" || gameObject.name == "Level 1")
                {
                    pulsable = true; // si es el nivel 1 o 2 es pulsable
                }

                break;

            case 2:
                if (gameObject.name == "Level 1" || gameObject.name == "Level 2"|| gameObject.name == "Level 3")
                {
                    pulsable = true; // si es un nivel hasta el 3 es pulsable
                }
                break;

            case 3:
                if (gameObject.name == "Level 1" || gameObject.name == "Level 2" || gameObject.name == "Level 3" || gameObject.name == "Level 4")
                {
                    pulsable = true; // si es un nivel hasta el 4 es pulsable
                }
                break;

            case 4:
                if (gameObject.name == "Level 1" || gameObject.name == "Level 2" || gameObject.name == "Level 3" || gameObject.name == "Level 4" || gameObject.name == "Level 5")
                {
                    pulsable = true; // si es un nivel hasta el 5 es pulsable
                }
                break;

            case 5:
                if (gameObject.name == "Level 1" || gameObject.name == "Level 2" || gameObject.name == "Level 3" || gameObject.name == "Level 4" || gameObject.name == "Level 5" || gameObject.name == "Level 6")
                {
                    pulsable = true; // si es un nivel hasta el 6 es pulsable
                }
                break;

            case 6:
                if (gameObject.name == "Level 1" || gameObject.name == "Level 2" || gameObject.name == "Level 3" || gameObject.name == "Level 4" || gameObject.name == "Level 5" || gameObject.name == "Level 6" || gameObject.name == "Level 7")
                {
                    pulsable = true; // si es un nivel hasta el 7 es pulsable
                }
                break;

            default:
                pulsable = true; // en los niveles mas altos puede entrar a todos
                break;
        }
        if (pulsable) // si ha pulsado sobre un nivel activable
        {
            // Also puts a label back to green if something recoloured it, since pintar_color_nivel
            // already painted open levels green.
            gameObject.GetComponentInChildren<TextMesh>().color = color_ok; // cambia de color
            // Maps the object name to the stage number. A pulsable object not named "Level 1" to
            // "Level 8" can only pass through the default case; it leaves fase unchanged but still
            // moves the ant.
            if (gameObject.name == "Level 1") Simpant.instance.fase = 1;
            if (gameObject.name == "Level 2") Simpant.instance.fase = 2;
            if (gameObject.name == "Level 3") Simpant.instance.fase = 3;
            if (gameObject.name == "Level 4") Simpant.instance.fase = 4;
            if (gameObject.name == "Level 5") Simpant.instance.fase = 5;
            if (gameObject.name == "Level 6") Simpant.instance.fase = 6;
            if (gameObject.name == "Level 7") Simpant.instance.fase = 7;
            if (gameObject.name == "Level 8") Simpant.instance.fase = 8;

            // Moving the ant here shows which level is currently selected, replacing the position
            // set in Start.
            posiciona_hormiga();
        }
    }
    // modo trucado en caliente, sobreescribe el nivel aun a mayor de lo normal
    public void trucar_nivel(int nivel)
    {
        // Only the field and the saved value change; labels are not repainted. The new colours and
        // the ant's starting place appear on the next Start, while clicks use the new value at
        // once. For example, after trucar_nivel(7) a click on Level 8 is accepted and sets fase 8,
        // even though its label may still be red.
        nivel_actual = nivel;
        PlayerPrefs.SetInt("nivel", nivel_actual);
    }

    void pintar_color_nivel()
    {
        // Only this object's label is painted, and only the matching button calls
        // posiciona_hormiga. So the ant ends beside Level n for a saved n from 1 to 8, and beside
        // Level 1 when n is 0. Values outside 0 to 8 match no case: the label keeps its scene
        // colour and the ant is not moved.
        switch (nivel_actual) // depende del nivel en ralentí recibe un color u otro
        {
            case 0:
                // With no progress, Level 1 is both the only open level and the ant's place.
                if (gameObject.name == "Level 1")
                {
                    gameObject.GetComponentInChildren<TextMesh>().color = color_ok;
                    posiciona_hormiga();
                }
                else gameObject.GetComponentInChildren<TextMesh>().color = color_nok;
                break;

            case 1:
                // Cases 0 and 1 both place the ant at Level 1; from here on, case n places it at
                // Level n.
                if (gameObject.name == "Level 1" || gameObject.name == "Level 2")
                {
                    gameObject.GetComponentInChildren<TextMesh>().color = color_ok;
                    if (gameObject.name == "Level 1") posiciona_hormiga();
                }
                else gameObject.GetComponentInChildren<TextMesh>().color = color_nok;
                break;

            case 2:
                if (gameObject.name == "Level 1" || gameObject.name == "Level 2" || gameObject.name == "Level 3")
                {
                    gameObject.GetComponentInChildren<TextMesh>().color = color_ok;
                    if (gameObject.name == "Level 2") posiciona_hormiga();
                }
                else gameObject.GetComponentInChildren<TextMesh>().color = color_nok;
                break;

            case 3:
                if (gameObject.name == "Level 1" || gameObject.name == "Level 2" || gameObject.name == "Level 3" || gameObject.name == "Level 4")
                {
                    gameObject.GetComponentInChildren<TextMesh>().color = color_ok;
                    if (gameObject.name == "Level 3") posiciona_hormiga();
                }
                else gameObject.GetComponentInChildren<TextMesh>().color = color_nok;
                break;

            case 4:
                if (gameObject.name == "Level 1" || gameObject.name == "Level 2" || gameObject.name == "Level 3" || gameObject.name == "Level 4" || gameObject.name == "Level 5")
                {
                    gameObject.GetComponentInChildren<TextMesh>().color = color_ok;
                    if (gameObject.name == "Level 4") posiciona_hormiga();
                }
                else gameObject.GetComponentInChildren<TextMesh>().color = color_nok;
                break;

            case 5:
                if (gameObject.name == "Level 1" || gameObject.name == "Level 2" || gameObject.name == "Level 3" || gameObject.name == "Level 4" || gameObject.name == "Level 5" || gameObject.name == "Level 6")
                {
                    gameObject.GetComponentInChildren<TextMesh>().color = color_ok;
                    if (gameObject.name == "Level 5") posiciona_hormiga();
                }
                else gameObject.GetComponentInChildren<TextMesh>().color = color_nok;
                break;

            case 6:
                if (gameObject.name == "Level 1" || gameObject.name == "Level 2" || gameObject.name == "Level 3" || gameObject.name == "Level 4" || gameObject.name == "Level 5" || gameObject.name == "Level 6" || gameObject.name == "Level 7")
                {
                    gameObject.GetComponentInChildren<TextMesh>().color = color_ok;
                    if (gameObject.name == "Level 6") posiciona_hormiga();
                }
                else gameObject.GetComponentInChildren<TextMesh>().color = color_nok;
                break;

            case 7:
                if (gameObject.name == "Level 1" || gameObject.name == "Level 2" || gameObject.name == "Level 3" || gameObject.name == "Level 4" || gameObject.name == "Level 5" || gameObject.name == "Level 6" || gameObject.name == "Level 7"|| gameObject.name == "Level 8")
                {
                    gameObject.GetComponentInChildren<TextMesh>().color = color_ok;
                    if (gameObject.name == "Level 7") posiciona_hormiga();
                }
                else gameObject.GetComponentInChildren<TextMesh>().color = color_nok;
                break;

            case 8:
                // Case 8 paints the same labels as case 7; the two differ only in where the ant
                // goes.
                if (gameObject.name == "Level 1" || gameObject.name == "Level 2" || gameObject.name == "Level 3" || gameObject.name == "Level 4" || gameObject.name == "Level 5" || gameObject.name == "Level 6" || gameObject.name == "Level 7" || gameObject.name == "Level 8")
                {
                    gameObject.GetComponentInChildren<TextMesh>().color = color_ok;
                    if (gameObject.name == "Level 8") posiciona_hormiga();
                }
                else gameObject.GetComponentInChildren<TextMesh>().color = color_nok;
                break;

        }
    }

    /// <summary>
    /// funcion que posiciona la hormiga en el condificador de nivel
    /// 
    /// </summary>
    void posiciona_hormiga()
    {
           
        // Together the two assignments move the ant to the button's position shifted +0.3 in x and
        // −0.51 in y, keeping the button's z. The ant's rotation is left unchanged.
        hormiga.transform.position = gameObject.transform.position;
        hormiga.transform.position = new Vector3(hormiga.transform.position.x + 0.3f, hormiga.transform.position.y - 0.51f, hormiga.transform.position.z);
    }
}
