/*
 * Models a food source that starts with a random stock, refills over time and shows a bar while it
 * is below capacity. Start sets the capacity and finds the child label and both cameras, so it
 * must run before the other methods. Update adds food on a timer, OnMouseDown flips the label
 * between "X" and "V", and OnGUI draws the bar.
 */
using UnityEngine;

public class Control_Comida : MonoBehaviour
{

    public byte max_comida;  // el máximo de comida puede almacenar
    public byte comida;    // comida que almacena
    private GUIStyle stilo1;
    private GameObject ht;
    Ray ray;
    RaycastHit hit;
    Vector3 hit_position = Vector3.zero;
    Vector3 camera_position = Vector3.zero;
    Vector3 current_position = Vector3.zero;
    private Transform textdest;
    private GameObject camara2d;
    private GameObject camara3d;
    private float timer_food;
    private int segs;

    void Start()
    {
        segs = 10;
        // Random.Range with ints excludes the upper bound, so capacity is 50 to 249 and always
        // fits a byte.
        max_comida = (byte)Random.Range(50, 250);
        comida = max_comida;
        textdest = transform.Find("oFoodText");
        camara2d = GameObject.Find("Camera2d");
        camara3d = GameObject.Find("Camera3d");
    }

    void Update()
    {
        if (comida < max_comida)
        {
            // The timer only runs below capacity, so a full source banks no time.
            timer_food += 1 * Time.deltaTime;
            if (timer_food >= segs)
            {
                // The sum is an int, so the check cannot wrap; with comida 240 and max 249 it
                // clamps to 249.
                if (comida + 15 > max_comida)
                {
                    comida = max_comida;
                }
                else
                {
                    comida += 15;   // sube 15 cada 10 segundos
                }
                timer_food = 0.0f;
            }
        }


    }

    // gestión del clic para disponible o no disponible
    void OnMouseDown()
    {
        if (textdest.GetComponent<TextMesh>().text == "X")
        {
            textdest.GetComponent<TextMesh>().text = "V";
        }
        else
        {
            textdest.GetComponent<TextMesh>().text = "X";
        }
    }


    void OnGUI()
    {
        // carga de las barrar de progreso
        if (comida < max_comida)
        {
            Vector3 foodPos;
            if (camara2d.GetComponent<Camera>().enabled)
            {
                foodPos = camara2d.GetComponent<Camera>().WorldToScreenPoint(transform.position);
            }
            else
            {
                foodPos = camara3d.GetComponent<Camera>().WorldToScreenPoint(transform.position);
            }
            if (!Mundo_Juego.instance.get_canvashormi_status() && !Mundo_Juego.instance.get_canvasconf_status())
            {
                // GUI y runs from the top, hence Screen.height minus the screen y. The thumb size
                // is comida on a 0 to max_comida range, so its length shows how full the source
                // is.
                GUI.HorizontalScrollbar(new Rect(foodPos.x - 37, Screen.height - foodPos.y, 75, 10), 0, comida, 0, max_comida); // comida alimento
            }
        }

    }

    /**
     * Devuelve la comida almacenada.
     */
    public int get_comida()
    {
        return this.comida;
    }


}
