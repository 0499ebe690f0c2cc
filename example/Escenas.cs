/*
 * Registers a builder for each scene name with the engine and, when a scene loads, creates that
 * scene's objects by name, tag, parent, position and components. Every object comes from Objeto,
 * and Texto3d, Texto and Boton then add a TextMesh, a UI Text, or a script with an optional label
 * child. Comida, Material and Bicho build the repeated pickups and creatures of a level.
 * Engine.Agregar wakes a script as soon as it is added to an active object, but Start waits for
 * the next frame. Within a builder, a script's Awake therefore sees only the objects made before
 * it, while every Start sees the whole scene.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects as the Unity scenes hold them: exactly the objects the scripts look
/// up, with their components, in an order that lets every Start find what it needs.
/// </summary>
public static class Escenas
{
    public static void Registrar()
    {
        Engine.RegisterScene("menu", Menu);
        Engine.RegisterScene("mision", Mision);
        for (int n = 1; n <= 8; n++)
        {
            // Copies the loop counter because a C# for loop has one variable shared by every
            // lambda; capturing n directly would make all eight builders call Fase(9), the value n
            // holds once the loop ends.
            int fase = n;
            Engine.RegisterScene("fase" + fase, () => Fase(fase));
        }
    }

    /// <summary>
    /// The parent is attached before the position is set, so x, y, z give where the object stands
    /// in the scene rather than an offset from the parent, which is why child texts repeat their
    /// parent's x and z. With no parent the object is a root, and Engine.Cargar destroys roots on
    /// the next scene load unless they are marked persistent.
    /// </summary>
    static GameObject Objeto(string nombre, float x = 0, float y = 0, float z = 0, GameObject padre = null, string tag = "Untagged")
    {
        GameObject g = new GameObject(nombre) { tag = tag };
        if (padre != null) g.transform.parent = padre.transform;
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    static GameObject Texto3d(string nombre, string texto, float x = 0, float z = 0, GameObject padre = null)
    {
        GameObject g = Objeto(nombre, x, 0, z, padre);
        g.AddComponent<TextMesh>().text = texto;
        return g;
    }

    static GameObject Texto(GameObject padre, string nombre, string texto = "")
    {
        GameObject g = Objeto(nombre, 0, 0, 0, padre);
        g.AddComponent<Text>().text = texto;
        return g;
    }

    /// <summary>A UI button: its script handles the tap, a Text child holds its label.</summary>
    static T Boton<T>(GameObject padre, string nombre, string etiqueta = null) where T : Component, new()
    {
        // The label child is made only when etiqueta is not null: Boton<Configuracion>(general,
        // "BtnConf") gets no child, while Boton<Canvas_Opcion_Seguir>(opcion, "ButtonA", "") gets
        // a Text child with empty text. The script goes on last, so any label already exists when
        // its Awake runs.
        GameObject g = Objeto(nombre, 0, 0, 0, padre);
        if (etiqueta != null) Texto(g, "Text", etiqueta);
        return g.AddComponent<T>();
    }

    public static void Menu()
    {
        // Simpant and Anuncios are created first, so their Awake has run before MenuPrincipal and
        // the buttons wake. Credits and the two notice texts get no script.
        Objeto("Simpant").AddComponent<Simpant>();
        Objeto("Anuncios").AddComponent<Anuncios>();
        Objeto("MenuPrincipal").AddComponent<MenuPrincipal>();
        Texto3d("Play", "Play", 0, 4).AddComponent<BotonJugar>();
        Texto3d("New Game", "New Game", 0, 3).AddComponent<BotonNuevo>();
        Texto3d("Credits", "Credits", 0, 2);
        Texto3d("Quit Game", "Quit Game", 0, 1).AddComponent<BotonSalir>();
        Texto3d("internetads", "Free version requires internet", 0, -1);
        Texto3d("avisonewgame", "Push again to erase your progress...", 0, -2);
        Objeto("BotonCat", -2, 0, 6).AddComponent<BotonCat>();
        Objeto("BotonEsp", 0, 0, 6).AddComponent<BotonEsp>();
        Objeto("BotonIng", 2, 0, 6).AddComponent<BotonIng>();
    }

    public static void Mision()
    {
        for (int i = 1; i <= 8; i++)
        {
            // Level i sits at z = 9 - i, so Level 1 is at the top (z 8) and Level 8 at the bottom
            // (z 1); its Text child shares the same point.
            GameObject nivel = Objeto("Level " + i, 0, 0, 9 - i);
            Texto3d("Text", "Level " + i, 0, 9 - i, nivel);
            nivel.AddComponent<Ctr_Level>();
        }
        Objeto("hormi").AddComponent<Renderer>();
        GameObject atras = Objeto("Back", -3, 0, 0);
        Texto3d("Text", "Back", -3, 0, atras);
        atras.AddComponent<MisionBack>();
        GameObject siguiente = Objeto("Next", 3, 0, 0);
        Texto3d("Text", "Next", 3, 0, siguiente);
        siguiente.AddComponent<MisionNext>();
        Texto3d("Loading", "Loading...", 0, -1);
        GameObject anuncio = Objeto("BannerAds", 0, 0, -2);
        Texto3d("Text", "Unlock new level (see ADS)", 0, -2, anuncio);
        anuncio.AddComponent<AdsVideoReward>();
        GameObject regalo = Objeto("planeRegalo", 2, 0, -3);
        regalo.AddComponent<Renderer>();
        regalo.AddComponent<Ctrl_Regalo>();
        // InitScrMision is created last, so when it wakes every other object of this scene already
        // exists.
        Objeto("InitScrMision").AddComponent<InitScrMision>();
    }

    public static void Fase(int fase)
    {
        GameObject mundo = Objeto("Mundo_Juego");
        mundo.AddComponent<AudioSource>();
        mundo.AddComponent<Mundo_Juego>();

        GameObject terreno = Objeto("Terrain");
        terreno.AddComponent<Terrain>().terrainData.size = new Vector3(100, 20, 100);
        terreno.AddComponent<AudioListener>();
        terreno.AddComponent<AudioSource>();
        terreno.AddComponent<Ctrl_Terreno>();
        Objeto("Directional light", 0, 50, 0);
        // Both cameras start enabled; Ctrl_Terreno casts through Camera2d whenever that camera is
        // enabled, so the 2D view is used until it is switched off.
        Objeto("Camera2d", 50, 60, 50).AddComponent<Camera>();
        Objeto("Camera3d", 50, 30, 20).AddComponent<Camera>();
        // Only phase 3 has the cinematic camera. It starts disabled, and its anim_camara state
        // gets a length of 20 seconds, after which the engine stops that state if it plays with
        // the default wrap mode.
        if (fase == 3)
        {
            GameObject cine = Objeto("Camera_cine", 50, 40, 0);
            cine.AddComponent<Camera>().enabled = false;
            cine.AddComponent<Animation>()["anim_camara"].length = 20;
        }

        Objeto("Hormiguero", 50, 0, 50).AddComponent<Renderer>();
        GameObject reina = Objeto("Queen", 50, 0, 50);
        reina.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
        reina.AddComponent<Animation>();
        reina.AddComponent<Control_Reina>();
        Objeto("Anthillbutton", 50, 2, 50).AddComponent<Ctrl_Anthillbutt>();
        Objeto("exclusion").AddComponent<Renderer>();
        Objeto("curptodest").AddComponent<Renderer>();

        // bolita and ladrillo are made as children before Control_Hormiga is added, so they exist
        // when that script wakes; they sit at the ant's spot, raised to y 0.3.
        GameObject hormiga = Objeto("hormiga_original", 50, 0, 50);
        hormiga.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
        Objeto("bolita", 50, 0.3f, 50, hormiga).AddComponent<Renderer>();
        Objeto("ladrillo", 50, 0.3f, 50, hormiga).AddComponent<Renderer>();
        hormiga.AddComponent<Animation>();
        hormiga.AddComponent<AudioSource>();
        hormiga.AddComponent<Collider>();
        hormiga.AddComponent<Control_Hormiga>();

        Comida(62, 50);
        Comida(40, 62);
        Material(50, 38);
        Material(64, 62);
        Objeto("flor", 30, 0, 70, null, "flower");
        Objeto("flor", 70, 0, 75, null, "flower");
        Objeto("flor", 20, 0, 40, null, "flower");

        Bicho<Control_Gusano>("gusano_original", 20, 0, 20, "enemigo");
        Bicho<Ctrl_Rinoceronte>("rinoceronte", 80, 0, 20);
        Bicho<Control_Marisopla>("marisopla", 70, 8, 30);
        // The spider appears in phases 3 and 5 to 8, and the wasp nest and wasp only in 5 to 8:
        // phase 4 gets neither, and phase 3 gets the spider alone.
        if (fase == 3 || fase >= 5)
        {
            GameObject arana = Objeto("aranya_original", 75, 0, 80, null, "enemigo");
            arana.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
            Objeto("huevo_arana", 75, 0, 80, arana).AddComponent<Ctr_Huevo>();
            arana.AddComponent<Animation>();
            arana.AddComponent<Collider>();
            arana.AddComponent<Control_Aranya>();
        }
        if (fase >= 5)
        {
            Objeto("avispero", 85, 0, 85).AddComponent<Ctrl_Avispero>();
            GameObject avispa = Objeto("avispa_original", 85, 3, 85, null, "enemigo");
            Objeto("bolita", 85, 3, 85, avispa).AddComponent<Renderer>();
            Objeto("ladrillo", 85, 3, 85, avispa).AddComponent<Renderer>();
            avispa.AddComponent<Animation>();
            avispa.AddComponent<Collider>();
            avispa.AddComponent<Control_Avispa>();
        }
        Objeto("AtkBut").AddComponent<AtkScrp>();
        Objeto("NoAtkBut").AddComponent<NoAtkScrp>();

        // Each canvas's children get the fixed names the scripts look up. A Text made by Texto
        // starts empty unless given a value, so here only the Canvas-Hormi level counters ("1")
        // and the ant count button ("0/5") start with text.
        GameObject general = Objeto("Canvas-general");
        Boton<Canvas_Hormi_Abrir>(general, "BtnIcoHormi", "0/5");
        Texto(Objeto("ImgHormiga", 0, 0, 0, general), "Text");
        Texto(Objeto("ImgComida", 0, 0, 0, general), "Text");
        Texto(Objeto("ImgMaterial", 0, 0, 0, general), "Text");
        Boton<Configuracion>(general, "BtnConf");
        Boton<ChCam>(general, "BtnCam", "3D");

        GameObject mision = Objeto("Canvas-Mision");
        Texto(mision, "Cabecera");
        Texto(mision, "Mision");
        Texto(mision, "Text");
        Boton<Canvas_Mision_OK>(mision, "BtnMisionOK", "OK");

        Texto(Objeto("Canvas-msg"), "Text");

        GameObject opcion = Objeto("Canvas-Opcion");
        Texto(opcion, "Titulo");
        Boton<Canvas_Opcion_Seguir>(opcion, "ButtonA", "");
        Boton<Canvas_Opcion_Siguiente>(opcion, "ButtonB", "");

        GameObject conf = Objeto("Canvas-Conf");
        foreach (string n in new[] { "Cabecera", "Graficos", "Hormigas", "Dificultad", "Sonido" }) Texto(conf, n);
        Boton<Canvas_Conf_OK>(conf, "ButtonVolver", "");
        Boton<guireturnmenu>(conf, "ButtonSalir", "");
        Boton<Canvas_Conf_MaxHormi>(conf, "ButtonMaxHormi", "");
        Boton<Canvas_Conf_Son>(conf, "ButtonSon", "");
        Boton<Canvas_Conf_Sombras>(conf, "ButtonGraf", "");

        GameObject hormi = Objeto("Canvas-Hormi");
        foreach (string n in new[] { "txtnivhormi", "txtnivalmacomida", "txtnivalmacarga", "txtnivvelocidad", "txtnivcarga", "MSG" }) Texto(hormi, n);
        foreach (string n in new[] { "TextNivHormi", "TextNivFood", "TextNivMat", "TextNivspeed", "TextNivcargo" }) Texto(hormi, n, "1");
        Boton<Ctrl_bnt_Hormiguero>(hormi, "BtnHormiguero");
        Boton<Ctrl_bnt_Comida>(hormi, "BtnComida");
        Boton<Ctrl_bnt_Material>(hormi, "BtnMaterial");
        Boton<Ctrl_bnt_Antspeed>(hormi, "BtnVelocidad");
        Boton<Ctrl_bnt_Antscargo>(hormi, "BtnCarga");
        Boton<Canvas_Hormi_OK>(hormi, "BtnHormiOK", "OK");
    }

    /// <summary>
    /// A food pile tagged comida, with a "V" 3D text child at its own point; the Collider goes on
    /// before Control_Comida, so it exists when the script wakes.
    /// </summary>
    static void Comida(float x, float z)
    {
        GameObject g = Objeto("oFood", x, 0, z, null, "comida");
        Texto3d("oFoodText", "V", x, z, g);
        g.AddComponent<Collider>();
        g.AddComponent<Control_Comida>();
    }

    static void Material(float x, float z)
    {
        GameObject g = Objeto("oMat", x, 0, z, null, "material");
        Texto3d("oMatText", "V", x, z, g);
        g.AddComponent<Collider>();
        g.AddComponent<Control_Material>();
    }

    /// <summary>
    /// Animation and Collider go on before T, so T's Awake can already get both; the tag defaults
    /// to Untagged.
    /// </summary>
    static void Bicho<T>(string nombre, float x, float y, float z, string tag = "Untagged") where T : Component, new()
    {
        GameObject g = Objeto(nombre, x, y, z, null, tag);
        g.AddComponent<Animation>();
        g.AddComponent<Collider>();
        g.AddComponent<T>();
    }
}
