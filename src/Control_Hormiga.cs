using UnityEngine;

/// <summary>
/// Drives one ant: 1 decides, 2 walks to a target, 3 returns home with its load, 4 fights, 5 spins
/// in place; status 9 stops all movement.
/// </summary>
public class Control_Hormiga : MonoBehaviour
{
    private static byte inicomer = 1;
    private static byte cadacomer = 12;
    private static float distmin = 2.5f;
    private static int distcuerpo = 1;

    private static GameObject oHormi;
    private static GameObject[] comidas;
    private static GameObject[] materiales;
    private static GameObject[] enemigos;
    private static AudioClip scomida;
    private static AudioClip smaterial;
    private static AudioClip smuerte;
    private static AudioClip shormi;
    private static Transform textdest;
    private bool rotado;
    private int vida = 100;

    // variables publicas
    public float speed;
    public byte status;  // 1- busca 2- va hacia el recurso 3- va hacia el hormiguero  4- combate con enemigo
    public byte carga;  // cuanta carga lleva
    public byte tipo_carga; // 0 comida 1.materiales
    public Vector3 targetPosition;
    public GameObject dest;
    public bool marcada; // verifica si está marcada la hormiga
    private float disthome;
    private int mxdisthome;
    private GameObject ocerca;
    private GameObject enemigo;
    private Transform bolita;  // referencia al objeto bolita que lleva en la espalda
    private Transform ladrillo; // referencia al objeto ladrillo que lleva en la espalda
    private float distancia;

    // Use this for initialization
    void Start()
    {
        cargar_sonidos();
        marcada = false;
        oHormi = GameObject.Find("Hormiguero");
        transform.position = oHormi.transform.position;
        targetPosition = transform.position;
        speed = Mundo_Juego.instance.get_vel_hormiga();
        status = 1;
        carga = 0;
        // Int Random.Range excludes 5, so an ant wanders 3 or 4 units from the nest before
        // returning.
        mxdisthome = Random.Range(3, 5);
        comidas = GameObject.FindGameObjectsWithTag("comida");
        materiales = GameObject.FindGameObjectsWithTag("material");

        // carga la bola y el ladrillo
        bolita = transform.Find("bolita");
        ladrillo = transform.Find("ladrillo");
        bolita.GetComponent<Renderer>().gameObject.SetActive(false);
        ladrillo.GetComponent<Renderer>().gameObject.SetActive(false);

        // Every ant consumes 1 food from the shared store once per second after 1 second, then
        // every 12 seconds.
        InvokeRepeating("comer", inicomer, cadacomer);

    }

    // Update is called once per frame
    void Update()
    {
        switch (status)
        {
            case 1:
                // busca comida, pocca comida va a pillar, se la lleva, comida suficiente sonrie y se acerca a enemigo, lucha, gana/muere
                // calcular si es comida/enemigo  o algo aleatorio, va hacia ello
                dest = cerebro_hormiga();           // cerebro que decide a que va
                if (dest != null)
                {
                    targetPosition = dest.transform.position;  // recurso escogido
                    // The target is raised by the ant's height to match control_altura, which
                    // keeps it that far above the terrain.
                    targetPosition.y += this.transform.lossyScale.y;
                    status = 2;
                }
                else
                {
                    destino_aleatorio(distmin);
                    status = 2;
                    targetPosition.y += this.transform.lossyScale.y;
                }

                break;
            case 2:
                // gestion de la llegada a los objetivos
                if (Mathf.Round(transform.position.x) == Mathf.Round(targetPosition.x) &&
                    Mathf.Round(transform.position.z) == Mathf.Round(targetPosition.z))
                {  // ha llegado al recurso
                    if (dest != null)
                    {
                        // destino comida
                        if (dest.name == "oFood")
                        {
                            llegada_comida();
                        }

                        if (dest.name == "oMat")
                        {
                            llegada_materiales();
                        }

                        if (dest.tag == "enemigo")   // si es un enemigo 
                        {
                            llegada_enemigo();
                        }
                    }
                    else
                    {
                        // dirección comida aleatoria
                        disthome = Vector3.Distance(transform.position, oHormi.transform.position);
                        // Random wandering continues until the ant is past mxdisthome from the
                        // nest, then it goes home empty.
                        if (disthome > this.mxdisthome)
                        {  // si se ha alejado lo suficiente del hormiguero vuelve al hormiguero
                            targetPosition = oHormi.transform.position;
                            status = 3;
                        }
                        else
                        {
                            status = 1;
                        }
                    }
                }
                else
                {
                    // correccion de la posición al moverse
                    if (dest != null)
                    {
                        // A moving target such as an enemy is followed by refreshing the target
                        // each frame.
                        targetPosition = dest.transform.position;
                        targetPosition.y += this.transform.lossyScale.y;
                    }
                }
                break;
            case 3:  // fin
                if (Mathf.Round(transform.position.x) == Mathf.Round(targetPosition.x) &&
                    Mathf.Round(transform.position.z) == Mathf.Round(targetPosition.z))
                {  // ha llegado al hormiguero
                    status = 1;        // vuelve a buscar alimento
                                       // deja lo que llevaba al hormiguero
                    if (carga > 0)
                    {
                        if (this.tipo_carga == 0)
                        {  // comida
                            // Int addition avoids byte wrap; if the deposit would reach or pass
                            // the maximum, the store is set to the maximum.
                            if (Mundo_Juego.instance.get_food() + carga < Mundo_Juego.instance.get_maxfood())
                            {
                                Mundo_Juego.instance.add_food(carga);
                            }
                            else
                            {
                                Mundo_Juego.instance.set_food(Mundo_Juego.instance.get_maxfood());
                            }
                            carga = 0;
                        }
                        if (this.tipo_carga == 1)
                        {
                            if (Mundo_Juego.instance.get_nummat() + carga < Mundo_Juego.instance.get_maxmat())
                            {
                                Mundo_Juego.instance.add_mat(carga);
                            }
                            else
                            {
                                Mundo_Juego.instance.set_material(Mundo_Juego.instance.get_maxmat());
                            }
                            carga = 0;
                        }

                        // carga is 0 here whenever tipo_carga was 0 or 1, so the sound plays after
                        // any deposit.
                        if (Simpant.instance.sonido && carga == 0)  // deposita el alimento 
                        {
                            GetComponent<AudioSource>().PlayOneShot(shormi, .5f);
                        }
                    }
                    // inactiva los recursos llevados
                    bolita.GetComponent<Renderer>().gameObject.SetActive(false);
                    ladrillo.GetComponent<Renderer>().gameObject.SetActive(false);
                }
                break;
            case 4:   // ataca al enemigo
                enemigo = buscar_enemigosel();   // busca un enemigo al azar de los disponibles
                if (enemigo != null)
                {   // encuentra el enemigo
                    // distancia comes from buscar_enemigosel as a squared distance, so this is
                    // "within 1 unit" only because 1 squared is 1.
                    if (distancia < distcuerpo)
                    {  // está cerca y ataca
                        // Holding the target at the current position stops the ant so it can
                        // attach to the enemy.
                        targetPosition = this.transform.position;
                        if (enemigo.name == "aranya")
                        {   // es aranya
                            if (enemigo.GetComponent<Control_Aranya>().st_aranya != 4)
                            {
                                enemigo.GetComponent<Control_Aranya>().st_aranya = 4;
                            }
                            posicionar_hormiga_aranya();
                        }

                        if (enemigo.name == "gusano")
                        {   // es gusano
                            if (enemigo.GetComponent<Control_Gusano>().st_gusano != 3)
                            {
                                enemigo.GetComponent<Control_Gusano>().st_gusano = 3;
                            }
                            posicionar_hormiga_gusano();
                        }

                        if (enemigo.name == "avispa")
                        {   // es avispa
                            if (enemigo.GetComponent<Control_Avispa>().st_avispa != 4)
                            {
                                enemigo.GetComponent<Control_Avispa>().st_avispa = 4;
                            }
                            posicionar_hormiga_avispa();
                        }
                    }
                    else
                    {  // se acerca al enemigo
                        targetPosition = enemigo.transform.position;
                        targetPosition.y += this.transform.lossyScale.y;
                    }
                }
                else
                {  // no encuentra el enemigo
                    status = 1;
                    // si el enemigo se ha capturado por otra hormiga, regresa
                }
                break;
            case 5:   // teleport
                targetPosition = this.transform.position;
                if (!rotado)
                {
                    transform.Rotate(0, 0, 0);
                    rotado = true;
                }
                else
                {
                    transform.Rotate(0, 0, 45);
                    rotado = false;
                }
                break;

        }

        // Movement order is clamp, turn, move, then snap to the terrain height, so the final
        // height always follows the terrain.
        if (status != 9)
        {
            //gestion de los movimientos
            control_margenes();
            mirar_destino();
            transform.position = Vector3.MoveTowards(transform.position, targetPosition, speed * Time.deltaTime);
            control_altura();
        }

    }

    // cuando llega al enemigo
    private void llegada_enemigo()
    {
        // Marks the enemy as captured and attaches this ant; the position helpers do nothing if
        // the ant is already parented.
        enemigo = dest;
        targetPosition = this.transform.position;
        // posiciona enemigos
        if (enemigo.name == "aranya")
        {   // es aranya
            if (enemigo.GetComponent<Control_Aranya>().st_aranya != 4)
            {
                enemigo.GetComponent<Control_Aranya>().st_aranya = 4;
            }
            posicionar_hormiga_aranya();
        }

        if (enemigo.name == "gusano")
        {   // es gusano
            if (enemigo.GetComponent<Control_Gusano>().st_gusano != 3)
            {
                enemigo.GetComponent<Control_Gusano>().st_gusano = 3;
            }
            posicionar_hormiga_gusano();
        }

        if (enemigo.name == "avispa")
        {   // es avispa
            if (enemigo.GetComponent<Control_Avispa>().st_avispa != 4)
            {
                enemigo.GetComponent<Control_Avispa>().st_avispa = 4;
            }
            posicionar_hormiga_avispa();
        }
    }

    // permisos al llegar a un destino de materiales
    private void llegada_materiales()
    {
        carga = Mundo_Juego.instance.get_carga_hormiga();   // le asigna la carga
        this.tipo_carga = 1;   // asigna tipo material

        // Takes a full load only when strictly more than the load remains; otherwise it takes the
        // remainder, marks the source X and returns.
        if (dest.GetComponent<Control_Material>().material > carga)
        {
            if (Simpant.instance.sonido)
            {
                GetComponent<AudioSource>().PlayOneShot(scomida, .6f);
            }   // sonido
            dest.GetComponent<Control_Material>().material -= carga;
            // inicia proceso retorno
            status = 3;
            targetPosition = oHormi.transform.position;
            targetPosition.y += this.transform.lossyScale.y;
        }
        else
        {
            carga = 0;
            if (dest.GetComponent<Control_Material>().material > 0)
            {
                if (Simpant.instance.sonido)
                {
                    GetComponent<AudioSource>().PlayOneShot(scomida, .6f);
                }   // sonido
                // material is at most carga here, so the cast to byte keeps its value.
                carga = (byte)dest.GetComponent<Control_Material>().material;   // transforma a 0..255;
                dest.GetComponent<Control_Material>().material = 0;
            }
            textdest = dest.transform.Find("oMatText");
            // Marking X closes the source to all ants until a player clicks it open again.
            textdest.GetComponent<TextMesh>().text = "X";   // marca de material agotado si no queda material
            // inicia proceso retorno
            status = 3;
            targetPosition = oHormi.transform.position;
            targetPosition.y += this.transform.lossyScale.y;
        }
        if (carga > 0)
        {   // carga ladrillo en la espalda
            ladrillo.GetComponent<Renderer>().gameObject.SetActive(true);
        }
    }

    // permisos al llegar a un destino de comida
    private void llegada_comida()
    {
        carga = Mundo_Juego.instance.get_carga_hormiga();   // le asigna la carga
        this.tipo_carga = 0;   // asigna tipo comida

        // Same rule as materials: with comida 20 and carga 25 the ant takes 20, leaves 0 and marks
        // the source X.
        if (dest.GetComponent<Control_Comida>().comida > carga)
        {
            if (Simpant.instance.sonido)
            {
                GetComponent<AudioSource>().PlayOneShot(scomida, .6f);
            }   // sonido
            // comida is greater than carga, so the byte subtraction cannot go below zero.
            dest.GetComponent<Control_Comida>().comida -= carga;
            // inicia proceso retorno
            status = 3;
            targetPosition = oHormi.transform.position;
            targetPosition.y += this.transform.lossyScale.y;
        }
        else
        {
            carga = 0;
            if (dest.GetComponent<Control_Comida>().comida > 0)
            {
                if (Simpant.instance.sonido)
                {
                    GetComponent<AudioSource>().PlayOneShot(scomida, .6f);
                }   // sonido
                carga = (byte)dest.GetComponent<Control_Comida>().comida;   // transforma a 0..255;
                dest.GetComponent<Control_Comida>().comida = 0;
            }
            textdest = dest.transform.Find("oFoodText");
            textdest.GetComponent<TextMesh>().text = "X";   // marca de comida desaparecida si no queda comida
            // inicia proceso retorno
            status = 3;
            targetPosition = oHormi.transform.position;
            targetPosition.y += this.transform.lossyScale.y;
        }
        if (carga > 0)
        {   // carga bola en la espalda
            bolita.GetComponent<Renderer>().gameObject.SetActive(true);
        }
    }

    // control de hacia donde mira
    private void mirar_destino()
    {
        if (targetPosition != transform.position)
        {
            Quaternion targetRotation = Quaternion.LookRotation(targetPosition - transform.position);
            // Zeroing x and z of the quaternion keeps the turn mostly around the vertical axis, so
            // the ant does not pitch toward targets above or below it.
            targetRotation.x = 0.0f;
            targetRotation.z = 0.0f;

            // A zero y component skips the turn, so a target straight ahead or behind does not
            // rotate the ant.
            if (targetRotation.y != 0)
            {
                transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 6.0f);
            }
        }
    }

    // gestiona la comida que consume la hormiga
    private void comer()
    {
        // InvokeRepeating keeps calling while the component exists; the check stops consumption
        // only when the object is inactive.
        if (this.gameObject.activeSelf)
        {
            Mundo_Juego.instance.gastar_comida(1);   // resta comida de la reserva
        }
    }

    // control de la altura, para caminar por encima del terreno
    private void control_altura()
    {
        transform.position = new Vector3(transform.position.x, Terrain.activeTerrain.SampleHeight(transform.position) + this.transform.lossyScale.y, transform.position.z);
    }

    // comprueba si colisiona con otras hormigas
    private bool check_col_hormigas()
    {
        bool col = false;
        Collider[] hitColliders = Physics.OverlapSphere(transform.position, 0.7f);
        for (int i = 0; i < hitColliders.Length && col == false; i++)
        {
            if (hitColliders[i].gameObject.name == "hormiga")
            {
                col = true;
            }
        }
        return col;
    }

    // cerebro de la hormiga toma decisiones
    private GameObject cerebro_hormiga()
    {
        int nAzar = 100;
        nAzar = Random.Range(0, 100);

        enemigos = GameObject.FindGameObjectsWithTag("enemigo");

        // Under 15 food the ant prefers a captured enemy and otherwise goes for a resource.
        if (Mundo_Juego.instance.get_food() < 15)
        {  // comer o morirse de hambre
            if (enemigos.Length != 0)
            {
                enemigo = buscar_enemigosel();      // buscar enemigo
                if (enemigo != null)
                {
                    return enemigo;
                }
                else
                {
                    return busca_comida_material();
                }
            }
            else
            {
                return busca_comida_material();
            }
        }
        else
        {
            // With enough food: 10% wander randomly, 50% join an attack, 40% seek food or
            // material.
            if (nAzar < 10)
            {     // comprueba si se va a mover 
                return null;
            }
            if (nAzar < 60)
            {      // ataca a los enemigos
                return buscar_enemigosel();
            }
            if (nAzar < 100)
            {     // busca comida o material
                return busca_comida_material();
            }
        }
        return null;
    }

    // busca aleatorio disponibles
    private GameObject busca_comida_material()
    {
        // Has a slot for every food and material source.
        GameObject[] destinos = new GameObject[comidas.Length + materiales.Length];
        int nAzar;
        int valor = 0;

        // bucle borra de destinos
        for (int i = 0; i < destinos.Length; i++)
        {
            destinos[i] = null;
        }

        // busca comidas disponibles
        for (int i = 0; i < comidas.Length; i++)
        {
            // Only sources whose text reads exactly V are candidates.
            if (comidas[i].transform.Find("oFoodText").GetComponent<TextMesh>().text == "V")
            {  // disponible
                destinos[valor] = comidas[i];
                valor++;
            }
        }
        // busca materiales disponibles
        for (int i = 0; i < materiales.Length; i++)
        {
            if (materiales[i].transform.Find("oMatText").GetComponent<TextMesh>().text == "V")
            {  // disponible
                destinos[valor] = materiales[i];
                valor++;
            }
        }

        if (valor > 0)
        {
            // Int Random.Range excludes valor, so the index always lands on a filled slot.
            nAzar = Random.Range(0, valor);
            return destinos[nAzar];
        }
        else
        {  // no hay disponibles
            return null;
        }
    }

    // busca enemigos
    private GameObject buscar_enemigosel()
    {
        this.ocerca = null;
        // Stores squared distance; callers compare it against squared thresholds.
        distancia = Mathf.Infinity;
        enemigos = GameObject.FindGameObjectsWithTag("enemigo");
        // recorro enemigos y a por los que están en estado atacados para liberar comida
        foreach (GameObject enem in enemigos)
        {
            // Only enemies already under attack with fewer than 4 attackers qualify, so ants join
            // fights rather than start them.
            if (enem.name == "aranya" && enem.GetComponent<Control_Aranya>().ataque && enem.GetComponent<Control_Aranya>().atacantes < 4)
            {  // enemigo disponible
                Vector3 diff = enem.transform.position - transform.position;
                float curDistance = diff.sqrMagnitude;
                if (curDistance < distancia)
                {
                    this.ocerca = enem;  // objetivo más cercano se recoge
                    distancia = curDistance;
                }
            }
            if (enem.name == "gusano" && enem.GetComponent<Control_Gusano>().ataque && enem.GetComponent<Control_Gusano>().atacantes < 4)
            {  // enemigo disponible
                Vector3 diff = enem.transform.position - transform.position;
                float curDistance = diff.sqrMagnitude;
                if (curDistance < distancia)
                {
                    this.ocerca = enem;  // objetivo más cercano se recoge
                    distancia = curDistance;
                }
            }
            if (enem.name == "avispa" && enem.GetComponent<Control_Avispa>().ataque && enem.GetComponent<Control_Avispa>().atacantes < 4)
            {  // enemigo disponible
                Vector3 diff = enem.transform.position - transform.position;
                float curDistance = diff.sqrMagnitude;
                if (curDistance < distancia)
                {
                    this.ocerca = enem;  // objetivo más cercano se recoge
                    distancia = curDistance;
                }
            }

        }
        if (ocerca != null)
        { // si encuentra algún enemigo atacando devuelve la localización de ataque
            // Also sets this ant's target to the chosen enemy as a side effect.
            targetPosition = ocerca.transform.position;
        }
        return ocerca;
    }

    // destino aleatorio en los x y z
    private void destino_aleatorio(float rango)
    {
        // The height is sampled at the old target before it is replaced; control_altura corrects
        // the ant's actual height.
        targetPosition = new Vector3(Random.Range(transform.position.x - rango, transform.position.x + rango),
            Terrain.activeTerrain.SampleHeight(targetPosition) + this.transform.lossyScale.y,
            Random.Range(transform.position.z - rango, transform.position.z + rango));
    }

    // no permite salirse de los márgenes
    private void control_margenes()
    {
        // Unlike the worm, a clamped ant target does not trigger a new decision.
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

    private void esperar(int tiempo)
    {
    }

    // posiciona hormigas atacando con grupos de 4 atacando
    private void posicionar_hormiga_aranya()
    {
        // An ant already parented is skipped, so each ant increments atacantes only once.
        if (this.transform.parent == null)
        {   // si no está posicionada la posiciona y añade aranya
            this.transform.parent = enemigo.transform;
            enemigo.GetComponent<Control_Aranya>().atacantes++;
            enemigo.GetComponent<Control_Aranya>().st_aranya = 4;
            // Slots 1 to 6 give fixed offsets around the enemy; a seventh attacker keeps the
            // enemy's position with no offset.
            switch (enemigo.GetComponent<Control_Aranya>().atacantes)
            {
                case 1:
                    // arriba derecha
                    this.transform.position = enemigo.transform.position;
                    this.transform.localPosition = new Vector3(0.3f, this.transform.localPosition.y, this.transform.localPosition.z);
                    break;
                case 2:
                    // arriba izquierda
                    this.transform.position = enemigo.transform.position;
                    this.transform.localPosition = new Vector3(-0.3f, this.transform.localPosition.y, -0.2f);
                    break;
                case 3:
                    // abaja derecha
                    this.transform.position = enemigo.transform.position;
                    this.transform.localPosition = new Vector3(0.3f, this.transform.localPosition.y, -0.5f);
                    break;
                case 4:
                    // abajo izquierda
                    this.transform.position = enemigo.transform.position;
                    this.transform.localPosition = new Vector3(-0.3f, this.transform.localPosition.y, this.transform.localPosition.z);
                    break;
                case 5:
                    // arriba derecha
                    this.transform.position = enemigo.transform.position;
                    this.transform.localPosition = new Vector3(0.3f, this.transform.localPosition.y, 0.2f);
                    break;
                case 6:
                    // arriba izquierda
                    this.transform.position = enemigo.transform.position;
                    this.transform.localPosition = new Vector3(-0.3f, this.transform.localPosition.y, -0.5f);
                    break;
            }
            this.transform.LookAt(enemigo.transform.position);
        }
    }

    // se posiciona en el lugar de ataque
    private void posicionar_hormiga_gusano()
    {
        if (this.transform.parent == null)
        {   // si no está posicionada la posiciona y añade gusano
            this.transform.parent = enemigo.transform;
            enemigo.GetComponent<Control_Gusano>().atacantes++;
            enemigo.GetComponent<Control_Gusano>().st_gusano = 3;
            switch (enemigo.GetComponent<Control_Gusano>().atacantes)
            {
                case 1:
                    // arriba derecha
                    this.transform.position = enemigo.transform.position;
                    this.transform.localPosition = new Vector3(0.3f, this.transform.localPosition.y, this.transform.localPosition.z);
                    break;
                case 2:
                    // arriba izquierda
                    this.transform.position = enemigo.transform.position;
                    this.transform.localPosition = new Vector3(-0.3f, this.transform.localPosition.y, 0.2f);
                    break;
                case 3:
                    // abaja derecha
                    this.transform.position = enemigo.transform.position;
                    this.transform.localPosition = new Vector3(0.3f, this.transform.localPosition.y, -0.5f);
                    break;
                case 4:
                    // abajo izquierda
                    this.transform.position = enemigo.transform.position;
                    this.transform.localPosition = new Vector3(-0.3f, this.transform.localPosition.y, this.transform.localPosition.z);
                    break;
                case 5:
                    // arriba derecha
                    this.transform.position = enemigo.transform.position;
                    this.transform.localPosition = new Vector3(0.3f, this.transform.localPosition.y, 0.2f);
                    break;
                case 6:
                    // arriba izquierda
                    this.transform.position = enemigo.transform.position;
                    this.transform.localPosition = new Vector3(-0.3f, this.transform.localPosition.y, -0.5f);
                    break;
            }
            this.transform.LookAt(enemigo.transform.position);
        }
    }

    // se posiciona en el lugar de ataque
    private void posicionar_hormiga_avispa()
    {
        if (this.transform.parent == null)
        {   // si no está posicionada la posiciona y añade avispa
            this.transform.parent = enemigo.transform;
            enemigo.GetComponent<Control_Avispa>().atacantes++;
            enemigo.GetComponent<Control_Avispa>().st_avispa = 4;
            switch (enemigo.GetComponent<Control_Avispa>().atacantes)
            {
                case 1:
                    // arriba derecha
                    this.transform.position = enemigo.transform.position;
                    this.transform.localPosition = new Vector3(0.3f, this.transform.localPosition.y, this.transform.localPosition.z);
                    break;
                case 2:
                    // arriba izquierda
                    this.transform.position = enemigo.transform.position;
                    this.transform.localPosition = new Vector3(-0.3f, this.transform.localPosition.y, 0.2f);
                    break;
                case 3:
                    // abaja derecha
                    this.transform.position = enemigo.transform.position;
                    this.transform.localPosition = new Vector3(0.3f, this.transform.localPosition.y, -0.5f);
                    break;
                case 4:
                    // abajo izquierda
                    this.transform.position = enemigo.transform.position;
                    this.transform.localPosition = new Vector3(-0.3f, this.transform.localPosition.y, this.transform.localPosition.z);
                    break;
                case 5:
                    // arriba derecha
                    this.transform.position = enemigo.transform.position;
                    this.transform.localPosition = new Vector3(0.3f, this.transform.localPosition.y, 0.2f);
                    break;
                case 6:
                    // arriba izquierda
                    this.transform.position = enemigo.transform.position;
                    this.transform.localPosition = new Vector3(-0.3f, this.transform.localPosition.y, -0.5f);
                    break;
            }
            this.transform.LookAt(enemigo.transform.position);
        }
    }

    // control de velocidad
    private void cambio_velocidad(int vel)
    {
        this.speed = vel;
    }

    // carga sonidos
    private void cargar_sonidos()
    {
        // All three clips load the same resource; smuerte is never loaded here.
        scomida = Resources.Load<AudioClip>("comida2");
        smaterial = Resources.Load<AudioClip>("comida2");
        shormi = Resources.Load<AudioClip>("comida2");

    }

}
