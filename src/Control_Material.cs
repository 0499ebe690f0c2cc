using UnityEngine;

// scrpit de control del material que se irá recogiendo
public class Control_Material : MonoBehaviour {

    public int max_material ;
	public int material;
    Vector3 hit_position = Vector3.zero;
    Vector3 camera_position = Vector3.zero;
    Vector3 current_position = Vector3.zero;
    GameObject ht;
    Ray ray;
    RaycastHit hit;
    Transform textdest;

    Texture progressb;
    Texture progressf;
    Color color;
    GameObject camara2d;
    GameObject camara3d;

    float timer_mat;
    int segs;

    // Use this for initialization
    void Start ()
    {
        // Every segs seconds while below the maximum, 15 units come back, capped at max_material.
        // For example 140 of 150 becomes 150 after 10 seconds, not 155.
        segs = 10; // segundos para la regeneracion
        // The int upper bound is exclusive, so each pile starts full with 150 to 299 units.
        max_material = Random.Range(150, 300);
        material = max_material;
        textdest= transform.Find("oMatText");
        
        camara2d = GameObject.Find("Camera2d");
        camara3d = GameObject.Find("Camera3d");
    }

    // Update is called once per frame
    void Update () {
        // regeneracion lenta del material
        if (material < max_material)
        {
            timer_mat += 1f * Time.deltaTime;
            if (timer_mat >= segs)
            {
                material+=15;
                if (material > max_material)
                {
                    material = max_material;
                }
                // The timer only runs while the pile is below its maximum, and it is reset after
                // each refill.
                timer_mat = 0;
            }
        }
    }

    /// <summary>
    ///  al pulsar el material la prioridad en la toma variará
    ///  si es prioridad X alta si es V baja
    /// </summary>
    void OnMouseDown()
    {
        // Any text other than "X", including an empty one, becomes "X" on the first tap.
        if (textdest.GetComponent<TextMesh>().text == "X") textdest.GetComponent<TextMesh>().text = "V";
        else textdest.GetComponent<TextMesh>().text = "X";
    }

    private void OnGUI()
    {
        // The bar shows only on piles that are not full, and only while neither info canvas is
        // open.
        if (material < max_material)
        {
            Vector3 sp;
            // Projects through whichever camera is enabled, trying the 2D camera first, so the bar
            // follows the view in use.
            if (camara2d.GetComponent<Camera>().enabled)
            {
                sp = camara2d.GetComponent<Camera>().WorldToScreenPoint(gameObject.transform.position);
            }
            else
            {
                sp = camara3d.GetComponent<Camera>().WorldToScreenPoint(gameObject.transform.position);
            }
            if (!Mundo_Juego.instance.get_canvashormi_status() && !Mundo_Juego.instance.get_canvasconf_status())
            {
                // GUI y runs downward while screen y runs upward, hence Screen.height - sp.y; the
                // 75-pixel bar is centred by shifting it 37 pixels left.
                GUI.HorizontalScrollbar(new Rect(sp.x - 37, Screen.height - sp.y, 75, 10), 0, material, 0, max_material); // barrita sobre el material
            }
        }
    }

    public int get_material()
    {
        return material;
    }
}
