using UnityEngine;
// scrpit de control de la reina
public class Control_Reina : MonoBehaviour {

    public static Control_Reina instance = null;

    float speed; // Velocidad hormiga
    public Vector3 targetPosition; // Posicion de destino 
    int satk; // cuanto tiempo el boton estará en pantalla
    float timer;

    /// <summary>
    /// Single instance: a second one destroys only this component, not its GameObject.
    /// </summary>
    private void Awake()
    {
        if (instance == null)
            instance = this;
        else
            Destroy(this);
    }

    // Use this for initialization
    void Start ()
    {
        timer = 0;
        satk = 0;
        speed = Mundo_Juego.instance.get_vel_hormiga();
        targetPosition = transform.position;
    }

    // Update is called once per frame
    void Update () {

        // While the anthill panel is open it follows the queen, and it closes once timer reaches
        // satk seconds.
        if (Mundo_Juego.instance.get_panel_anthill())
        {
            Mundo_Juego.instance.set_panel_anthill_position(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 2f, gameObject.transform.position.z));
            timer += 1f * Time.deltaTime; // ira sumando tiempo
            // satk is 0 until the queen is tapped, so a panel opened from elsewhere closes on its
            // first frame.
            if (timer >= satk) // cuando llega al tiempo el panel se oculta
            {
                Mundo_Juego.instance.set_panel_anthill(false);
                timer = 0;
            }
        }
        // Order matters: the target is clamped before the queen turns and moves, and height is
        // fixed after moving so she stays on the ground.
        control_animacion();
        control_margenes();
        mirar_destino();
        transform.position = Vector3.MoveTowards(transform.position, targetPosition, speed * Time.deltaTime);
        control_altura();
    }

    void control_animacion()
    { 
        // Only x and z are compared because height is set by the terrain, not by the target.
        if ((Mathf.Round(gameObject.transform.position.x) == Mathf.Round(targetPosition.x)) && (Mathf.Round(gameObject.transform.position.z) == Mathf.Round(targetPosition.z)))
        {
            // no se mueve
            if (gameObject.GetComponent<Animation>()["caminar"].enabled == true) parar();
        }
        else
        {
            if (gameObject.GetComponent<Animation>()["caminar"].enabled == false) andar();
        }
    }

    void andar()
    {
        gameObject.GetComponent<Animation>().Play("caminar");
    }

    void parar()
    {
        gameObject.GetComponent<Animation>().Stop("caminar");
    }

    void mirar_destino()
    {
        if (targetPosition != gameObject.transform.position)
        {
            // Zeroing x and z in the quaternion without normalising leaves only the yaw part; it
            // turns unless nothing of it is left.
            Quaternion rotation = Quaternion.LookRotation(targetPosition - gameObject.transform.position);
            rotation.x = 0f;
            rotation.z = 0f;
            if (rotation.y != 0 || rotation.w != 0)
            {
                // Eases toward the heading at a rate of 6 per second of deltaTime instead of
                // snapping.
                gameObject.transform.rotation = Quaternion.Slerp(gameObject.transform.rotation, rotation, Time.deltaTime * 6.0f); ;
            }
        }
    }

    // control de la altura del suelo en funcion del terreno
    void control_altura()
    {
        // altura propia del nivel del terreno
        gameObject.transform.position = new Vector3(
           gameObject.transform.position.x,
           Terrain.activeTerrain.SampleHeight(gameObject.transform.position) + gameObject.transform.lossyScale.y,
       gameObject.transform.position.z);
    }
    // si llega al margen lo trunca
    void control_margenes()
    {
        if (targetPosition.x < 0)
        {
            targetPosition.x = 0;
        }
        if (targetPosition.x > Terrain.activeTerrain.terrainData.size.x)
        {
            targetPosition.x = Terrain.activeTerrain.terrainData.size.x;
        }
        if (targetPosition.z < 0)
        {
            targetPosition.z = 0;
        }
        if (targetPosition.z > Terrain.activeTerrain.terrainData.size.z)
        {
            targetPosition.z = Terrain.activeTerrain.terrainData.size.z;
        }
    }

    private void OnMouseDown()
    {
        Mundo_Juego.instance.set_panel_anthill(true);
        Mundo_Juego.instance.set_panel_anthill_position(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y+2f, gameObject.transform.position.z));
        satk = 2; // dos segundos visible
    }
}
