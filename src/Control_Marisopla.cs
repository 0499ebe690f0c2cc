using UnityEngine;

/// <summary>
/// Butterfly state machine: 1 picks a destination, 2 flies until it reaches it, 3 rests on a flower
/// until tiempo_flor passes. Any other value of st_marisopla leaves it only moving toward
/// targetPosition.
/// </summary>
public class Control_Marisopla : MonoBehaviour
{
    private int default_vel_avisp = 1; // velocidad por defecto del avispon perseguidor (comida y maricadas)
    private int vel_avisp = 20;  // velocidad del avispon cazador real (comida y maricadas)
    private int vel_volando = 6; // velocidad en movimiento en vuelo aleatorio
    private int vel_ociosa = 12; // velocidad en movimiento de retorno o huida
    private int vel_camina = 1; // velocidad al andar aleatorio

    public byte st_marisopla;
    public GameObject icoatk;
    public bool ataque;  // si el avispon deja material o comida en la entrada perseguira a la hormiga que lo deja
    public bool atkintf; // intenta interfere contra la hormiga recolectora
    public byte atacantes;
    public byte carga;     // lo que lleva en el sentido de restar a bolita
    public Vector3 targetPosition;
    static GameObject[] flowers;
    static GameObject avispero;
    static GameObject[] comidas;
    static GameObject[] materiales;

    int satk; // cuanto tiempo el boton de atacar estara en pantalla

    static int distmin = 15; // distancia minima a la que buscar destino para volar de manera aleatoria
    GameObject oalas1, oalas2;  // para hacer batir las alas
    bool conmut; // switch que conmuta entre 0 y 1 --> solo se usa para mover las alas

    float timer_vuelo; // para caundo se mueve de manera aleatoria
    float timeratk; // solo se usa para cuando intenta interferir con la hormiga recorlectora
    float timer;   // solo se usa cuando llega a la posicion de la flor o de la comida o de la maricada y espera un rato
    Vector3 dest2; // destino aleatorio calculado
    float tiempo_flor; // solo se usa cuando llega a la posicion de la flor o de la comida o de la maricada y espera un rato
    GameObject destavisp;
    int tipo_carga; // restar vida a bolita 0 --> solo material 1 --> solo comida 2 --> material y comida

    float disthome;  // distancia maxima de las posiciones aleatorias hasta casa
    int mxdisthome;
    Transform bolita, ladrillo;

    bool caminar;

    // Use this for initialization
    void Start()
    {
        timer = 0f;
        timeratk = satk = 0;
        atkintf = false;
        caminar = false;
        comidas = GameObject.FindGameObjectsWithTag("comida");
        materiales = GameObject.FindGameObjectsWithTag("material");
        st_marisopla = (byte)1;
        carga = (byte)0;
        flowers = GameObject.FindGameObjectsWithTag("flower");
        gameObject.GetComponent<Animation>().Stop("vuela");
        gameObject.GetComponent<Animation>().Play("vuela");
        gameObject.GetComponent<Animation>()["vuela"].speed = 1f;
    }

    // Update is called once per frame
    void Update ()
    {
        // Every frame runs the state step first, then clamps the target to the terrain, then
        // moves, so a target clamped this frame is the one moved toward.
        switch (st_marisopla)
        {
            case 1:
                destavisp = decision_marisopla();
                if (destavisp != null)
                {
                    targetPosition = destavisp.transform.position;
                    st_marisopla = 2;
                    vel_avisp = vel_volando;
                }
                else
                {
                    destino_aleatorio(distmin);
                    st_marisopla = 2;
                    vel_avisp = vel_ociosa;
                }
                mirar();
                break;
            case 2:
                // Arrival is tested per axis on rounded coordinates, so being within about half a
                // unit on x, y and z counts as reached; an exact Vector3 comparison would rarely
                // match while MoveTowards is still closing in.
                if ((Mathf.Round(gameObject.transform.position.x) == Mathf.Round(targetPosition.x)) && (Mathf.Round(gameObject.transform.position.z) == Mathf.Round(targetPosition.z)) && (Mathf.Round(gameObject.transform.position.y) == Mathf.Round(targetPosition.y)))
                {
                    
                    // Only a flower target leads to a rest; a random point sends it straight back
                    // to state 1 for a new choice.
                    if (destavisp != null)
                    {
                        // Random.Range with ints excludes the upper bound, so the rest lasts 10 to
                        // 29 whole seconds.
                        tiempo_flor = Time.time + Random.Range(10, 30);
                        st_marisopla = 3;
                        // The wing animation slows to a fifth while resting and goes back to full
                        // speed when it leaves.
                        gameObject.GetComponent<Animation>()["vuela"].speed = 0.2f;
                    }
                    else
                    {
                        st_marisopla = 1;
                    }
                    mirar();
                }                
                break;
            case 3:
                if (Time.time > tiempo_flor)
                {
                    st_marisopla = 1;
                    gameObject.GetComponent<Animation>()["vuela"].speed = 1f;
                }
                break;
            default:
                break;

        }
        // Clamping here can also force st_marisopla back to 1, overriding the state set above in
        // the same frame.
        control_margenes();
        gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, targetPosition, vel_avisp * Time.deltaTime);
    }

    void andar()
    {
        caminar = true;
        gameObject.GetComponent<Animation>().Stop("vuela");
        gameObject.GetComponent<Animation>().Play("camina"); //se mueven las alas
        vel_avisp = vel_camina;
    }

    void volar()
    {
        caminar = false;
        gameObject.GetComponent<Animation>().Stop("camina");
        gameObject.GetComponent<Animation>().Play("vuela"); //se mueven las alas
        vel_avisp = vel_volando;
    }

    void vuelta_avispero()
    {
        volar();
        st_marisopla = 3;
        targetPosition = avispero.transform.position;
        // borra el icono de advertencia si lo tenia
        if (ataque)
        {
            ataque = false;
            if (icoatk!=null) Destroy(icoatk); //destruye el icono de atacante de la marica
        }
    }

    /// <summary>
    /// Returns a random flower about a fifth of the time, otherwise null, which makes the caller
    /// pick a random point instead.
    /// </summary>
    GameObject decision_marisopla()
    {
        // Room for 10, or for every flower when there are more.
        int mx = Mathf.Max(10, flowers.Length);
        GameObject[] destinos;
        int i = 0;
        destinos = new GameObject[mx];
        for (int k = 0; k < 10; k++) destinos[k] = null;
        for (int k = 0; k < flowers.Length; k++)
        {
            destinos[i] = flowers[k];
            i++;
        }
        int rnd = Random.Range(0, 100);
        // rnd is 0..99, so rnd > 80 passes for 19 of 100 values.
        if (i > 0 && rnd > 80) // si vuela hacia algo no hara caso de comida ni de material
        {
            // The int upper bound is exclusive, so rnd2 is 0..i-1, always a flower.
            int rnd2 = Random.Range(0, i);
            return destinos[rnd2];
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Picks a point within rango of the current position on each axis, with height kept between 7
    /// and 9; for example y = 8 and rango = 15 gives a raw value in 8 ± 15 that is then clamped to
    /// 7..9.
    /// </summary>
    void destino_aleatorio(int rango)
    {
        dest2.x = Random.Range(
            gameObject.transform.position.x - rango,
            gameObject.transform.position.x + rango);
        dest2.z = Random.Range(
            gameObject.transform.position.z - rango,
            gameObject.transform.position.z + rango);
        dest2.y = Random.Range(
            gameObject.transform.position.y - rango,
            gameObject.transform.position.y + rango);
        if (dest2.y < 7f) dest2.y = 7;
        if (dest2.y > 9f) dest2.y = 9;
        targetPosition.x = dest2.x;
        targetPosition.y = dest2.y;
        targetPosition.z = dest2.z;
    }

    void mirar()
    {
        transform.LookAt(targetPosition);
    }

    // control de la altura del suelo en funcion del terreno
    void control_altura()
    {
        float altur = gameObject.transform.position.y;
        altur = altur + Terrain.activeTerrain.SampleHeight(gameObject.transform.position) + 0.5f;
        gameObject.transform.position = new Vector3(
            gameObject.transform.position.x,
            altur,
            gameObject.transform.position.z);
    }

    /// <summary>
    /// Keeps the target inside the terrain rectangle on x and z; any clamp also sends the state
    /// back to 1 so a fresh destination is chosen next frame.
    /// </summary>
    void control_margenes()
    {
        if (targetPosition.x < 0)
        {
            targetPosition.x = 0;
            st_marisopla = 1;
        }
        if (targetPosition.x > Terrain.activeTerrain.terrainData.size.x)
        {
            targetPosition.x = Terrain.activeTerrain.terrainData.size.x;
            st_marisopla = 1;
        }
        if (targetPosition.z < 0)
        {
            targetPosition.z = 0;
            st_marisopla = 1;
        }
        if (targetPosition.z > Terrain.activeTerrain.terrainData.size.z)
        {
            targetPosition.z = Terrain.activeTerrain.terrainData.size.z;
            st_marisopla = 1;
        }
    }

    /// <summary>
    /// A tap shows both attack panels on either side of the butterfly, one unit left and right and
    /// two units up.
    /// </summary>
    void OnMouseDown()
    {
        Mundo_Juego.instance.set_panel_atk(true);
        Mundo_Juego.instance.set_panel_noatk(true);
        Mundo_Juego.instance.set_panel_atk_position(new Vector3(gameObject.transform.position.x + 1f, gameObject.transform.position.y + 2f, gameObject.transform.position.z));
        Mundo_Juego.instance.set_panel_noatk_position(new Vector3(gameObject.transform.position.x - 1f, gameObject.transform.position.y + 2f, gameObject.transform.position.z));
        satk = 2; // dos segundos visible
        atkintf = true; // querra destruir la obrera recolectora
    }
}
