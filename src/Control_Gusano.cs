using System.Linq;
using UnityEngine;

/// <summary>
/// A roaming worm: 1 picks a destination, 2 walks to it, 3 is captured by ants.
/// </summary>
public class Control_Gusano : MonoBehaviour
{

    public Vector3 targetPosition;
    private static float distmin = 5.5f;

    public byte st_gusano;   // estado gusano 1- decide, 2- va hacia la hormiga, 3- capturado
    public bool ataque;
    public bool atkintf;  // control del atacado por la interfaz
    public byte atacantes;
    public GameObject icoatk;   // icono de ataque pequeño
    private Vector3 dest2;
    private float timer;
    private float timeratk;
    private int satk;
    public int redspeed = 2;  // reducidor de speed cuando es atacado
    private float default_vel_gusano = 1.0f;
    private float vel_gusano = 1.0f;



    // Use this for initialization
    void Start()
    {
        timer = 0.0f;
        timeratk = satk = 0;
        GetComponent<Animation>().Play("camina");
        GetComponent<Animation>()["camina"].speed = 0.1f;
        st_gusano = 1;
        ataque = false;
        atacantes = 0;
        atkintf = false;
    }

    // Update is called once per frame
    void Update()
    {
        switch (st_gusano)
        {

            case 1:
                destino_aleatorio(distmin);
                st_gusano = 2;
                mirar();
                break;

            case 2:
                // Arrival uses rounded x and z only, so being within about half a unit on each
                // axis counts, and height is ignored.
                if (Mathf.Round(transform.position.x) == Mathf.Round(targetPosition.x) &&
                    Mathf.Round(transform.position.z) == Mathf.Round(targetPosition.z))
                {    // ha llegado al objetivo y elige nuevo destino
                    st_gusano = 1;
                }
                break;
            case 3:
                // atacantes counts the ants parented to this worm; below 3 it keeps wandering
                // slower, from 3 it is dragged home.
                switch (this.atacantes)  // atacado por 0  1  2  3 + de 4
                {
                    case 0:
                        this.vel_gusano = this.default_vel_gusano;
                        // With no attackers left it returns to wandering and full speed.
                        st_gusano = 1;
                        this.redspeed = 2;
                        break;
                    case 1:
                        this.vel_gusano = this.default_vel_gusano;
                        // Movement is divided by redspeed, so one attacker gives 1/3 speed and two
                        // give 1/4.
                        this.redspeed = 3;
                        break;
                    case 2:
                        this.vel_gusano = this.default_vel_gusano;
                        this.redspeed = 4;
                        break;
                    // With 3 or more attackers the worm heads for the nest at ant speed; redspeed
                    // 1 removes the slowdown.
                    default:
                        targetPosition = Mundo_Juego.instance.get_home_position();
                        GetComponent<Animation>().Stop("camina");
                        this.redspeed = 1;
                        this.vel_gusano = Mundo_Juego.instance.get_vel_hormiga();
                        break;
                }


                // With one or two attackers a reached target gives way to a new one.
                if (atacantes < 3 && Mathf.Round(transform.position.x) == Mathf.Round(targetPosition.x) &&
                    Mathf.Round(transform.position.z) == Mathf.Round(targetPosition.z))
                {
                    destino_aleatorio(distmin);
                    mirar();
                }
                Vector3 home = Mundo_Juego.instance.get_home_position();
                // Reaching the nest frees every carried ant and sets it back to searching before
                // the worm is destroyed.
                if (Mathf.Round(transform.position.x) == Mathf.Round(home.x) &&
                    Mathf.Round(transform.position.z) == Mathf.Round(home.z))
                { // ha llegado a su destino
                  // liberar hormigas
                    // A copy of the children is walked, since unparenting one inside the loop
                    // would skip the next.
                    foreach (Transform child in this.gameObject.transform.Cast<Transform>().ToArray())
                    {
                        if (child.gameObject.tag == "hormiga")
                        {
                            // Ants must be unparented before Destroy runs, or they would be
                            // destroyed with the worm.
                            child.parent = null;
                            child.GetComponent<Control_Hormiga>().status = 1;
                        }
                    }
                    if (ataque)
                    {
                        // Compared before adding so the stored food is clamped to get_maxfood
                        // instead of exceeding it.
                        if (Mundo_Juego.instance.get_food() + 100 < Mundo_Juego.instance.get_maxfood())
                        {
                            Mundo_Juego.instance.add_food(100);
                        }
                        else
                        {
                            Mundo_Juego.instance.set_food(Mundo_Juego.instance.get_maxfood());
                        }
                    }
                    ataque = false;
                    // Destroy is delayed one second, so Update can still run meanwhile; ataque is
                    // cleared first so food is not added again.
                    Destroy(this.gameObject, 1.0f);
                    if (icoatk != null)
                    {
                        Debug.Log("eliminado el icono pequeño de ataque");
                        Destroy(icoatk);
                    }
                }
                break;
        }

        // gestion de las interfaces iconos
        if (atkintf && Mundo_Juego.instance.get_panelatk_status())
        {         // cuando es atacado la interfaz permite presionar observar el enemigo
            Mundo_Juego.instance.set_panel_atk_position(new Vector3(transform.position.x + 1, transform.position.y + 2, transform.position.z));
            Mundo_Juego.instance.set_panel_noatk_position(new Vector3(transform.position.x - 1, transform.position.y + 2, transform.position.z));
            timeratk += 1 * Time.deltaTime;
            // satk is set to 2 on click, so the attack panels follow the worm for 2 seconds and
            // then close.
            if (timeratk >= satk)
            {
                Mundo_Juego.instance.set_panel_atk(false);         // desactiva panel_atk
                Mundo_Juego.instance.set_panel_noatk(false);       // desactiva panel_noatk
                timeratk = 0.0f;
                atkintf = false;
            }
        }
        // control del panel de aviso encima de la cabeza
        // determina la posición del icon de ataque
        if (icoatk != null && icoatk.activeSelf)
        {
            icoatk.transform.position = new Vector3(transform.position.x - 1, transform.position.y + 1, transform.position.z);
        }


        // Margins are clamped before moving, so the target never leaves the terrain; a clamped
        // target also forces a new random destination.
        control_margenes();

        // gestión de la posición
        transform.position = Vector3.MoveTowards(transform.position, targetPosition, this.vel_gusano * Time.deltaTime / this.redspeed);
        control_altura();
    }


    // destino aleatorio en los x y z
    private void destino_aleatorio(float rango)
    {
        // Only x and z are chosen; height comes from control_altura each frame.
        dest2.x = Random.Range(transform.position.x - rango, transform.position.x + rango);
        dest2.z = Random.Range(transform.position.z - rango, transform.position.z + rango);
        targetPosition.x = dest2.x;
        targetPosition.z = dest2.z;
    }

    // mira a donde se dirige
    private void mirar()
    {
        transform.LookAt(targetPosition);
    }

    // no permite salirse de los márgenes
    private void control_margenes()
    {
        if (targetPosition.x < 0)
        {
            targetPosition.x = 0;
            st_gusano = 1;
        }
        if (targetPosition.x > Terrain.activeTerrain.terrainData.size.x)
        {
            targetPosition.x = Terrain.activeTerrain.terrainData.size.x;
            st_gusano = 1;
        }
        if (targetPosition.z < 0)
        {
            targetPosition.z = 0;
            st_gusano = 1;
        }
        if (targetPosition.z > Terrain.activeTerrain.terrainData.size.z)
        {
            targetPosition.z = Terrain.activeTerrain.terrainData.size.z;
            st_gusano = 1;
        }
    }

    // control de la altura, para caminar por encima del terreno
    private void control_altura()
    {
        // Keeps the worm 0.1 above the sampled terrain height after every move.
        transform.position = new Vector3(transform.position.x, Terrain.activeTerrain.SampleHeight(transform.position) + 0.1f, transform.position.z);
    }

    // control del clic en el gusano
    void OnMouseDown()
    {
        // Clicking opens the attack and no-attack panels beside the worm and starts the 2-second
        // follow timer.
        Mundo_Juego.instance.set_panel_atk(true);
        Mundo_Juego.instance.set_panel_noatk(true);
        Mundo_Juego.instance.set_panel_atk_position(new Vector3(transform.position.x + 1, transform.position.y + 2, transform.position.z));
        Mundo_Juego.instance.set_panel_noatk_position(new Vector3(transform.position.x - 1, transform.position.y + 2, transform.position.z));
        this.satk = 2;   // aviso si es atacado durante 2 segundos
        this.atkintf = true;
    }
}
