using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Ayuda;

public class FaseTests
{
    [Fact]
    public void Al_empezar_la_mision_se_muestra_y_el_juego_espera_al_OK()
    {
        // Goes through the menu path rather than Fase, so the mission panel shown on entering the
        // level is still open. Progress 0 leaves Level 1 open.
        Menu();
        Click("BotonEsp");
        PlayerPrefs.SetInt("nivel", 0);
        Click("Play");
        Click("Level 1");
        Click("Next");
        Assert.Contains("text Canvas-Mision/Cabecera: Mision - \n", Pantalla);
        Assert.Contains("text Canvas-Mision/Mision: 1\n", Pantalla);
        Assert.Contains("text Canvas-Mision/Text: Esta es tu Reina\n", Pantalla);
        // While the mission panel is up the game is paused, so the terrain click below must not
        // move the queen even after two seconds.
        Assert.Equal(0, Time.timeScale);
        Vector3 reina = GameObject.Find("Queen").transform.position;
        Juego.Orden("click Terrain 20 50");
        Esperar(2);
        Assert.Equal(reina.x, GameObject.Find("Queen").transform.position.x);
        // Dismissing the panel hides it and restores normal time.
        Click("BtnMisionOK");
        Assert.False(Activo("Canvas-Mision"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Tocar_el_suelo_lleva_a_la_reina_y_muestra_la_flecha()
    {
        // fundar: false leaves the queen on the map without an anthill, so she can still be moved
        // and clicked.
        Fase(1, fundar: false);
        // A ground click returns an empty string and places the target marker exactly at the
        // clicked x and z on the ground plane. The queen reaches that point within 20 seconds,
        // compared after rounding.
        Assert.Equal("", Juego.Orden("click Terrain 30 60"));
        Assert.True(Activo("curptodest"));
        Assert.Equal(new Vector3(30, 0, 60), GameObject.Find("curptodest").transform.position);
        Esperar(20);
        Vector3 reina = GameObject.Find("Queen").transform.position;
        Assert.Equal(30, Mathf.Round(reina.x));
        Assert.Equal(60, Mathf.Round(reina.z));
    }

    [Fact]
    public void El_hormiguero_se_funda_lejos_de_los_recursos()
    {
        Fase(1, fundar: false);
        // Clicking the queen shows the found button, which hides itself again within about two
        // seconds.
        Click("Queen");
        Assert.True(Activo("Anthillbutton"));
        Esperar(2.1f);
        Assert.False(Activo("Anthillbutton"));

        // Near food (62, 50) and, on its own, near material (50, 38): wrong place, red discs.
        foreach (string destino in new[] { "57 50", "50 43" })
        {
            // Each attempt walks the queen to the spot first. Pressing the button there refuses to
            // found, shows four exclusion discs and keeps the queen. The discs are gone 2.1
            // seconds later, so the next attempt starts with none.
            Juego.Orden("click Terrain " + destino);
            Esperar(6);
            Click("Queen");
            Click("Anthillbutton");
            Assert.Contains("Wrong place!...Too near to resources!", Pantalla);
            Assert.Equal(4, Todos("exclusion(Clone)").Length);
            Assert.True(Control_Reina.instance != null);
            Esperar(2.1f);
            Assert.Empty(Todos("exclusion(Clone)"));
        }

        // A spot clear of both resources succeeds: the queen is removed and the anthill appears
        // where she stood. Both stores get a cap of 25, and the next objective is shown with the
        // game paused.
        Juego.Orden("click Terrain 50 80");
        Esperar(30);
        Click("Queen");
        Click("Anthillbutton");
        Assert.True(Control_Reina.instance == null);
        Assert.False(Activo("Queen"));
        Vector3 casa = GameObject.Find("Hormiguero").transform.position;
        Assert.Equal(50, Mathf.Round(casa.x));
        Assert.Equal(80, Mathf.Round(casa.z));
        Assert.Equal(25, Mundo.maxfood);
        Assert.Equal(25, Mundo.maxmat);
        Assert.Contains("text Canvas-Mision/Text: Reach 100 of food\n", Pantalla);
        Assert.Equal(0, Time.timeScale);
        // The ground no longer moves a queen that is gone.
        Click("BtnMisionOK");
        Assert.Equal("", Juego.Orden("click Terrain 10 10"));
    }

    [Fact]
    public void Las_obreras_nacen_comen_y_traen_comida_y_material()
    {
        // No worker exists at the start, and the first one appears within 3.1 seconds. After 90
        // seconds there are between 2 and 6, the counter shows that count over 6, and the store
        // labels match Mundo's counters.
        Fase(1);
        Assert.Empty(Todos("hormiga_original(Clone)"));
        Esperar(3.1f);
        Assert.Single(Todos("hormiga_original(Clone)"));
        Esperar(90);
        int hormigas = Todos("hormiga_original(Clone)").Length;
        Assert.InRange(hormigas, 2, 6);
        Assert.Contains("text Canvas-general/ImgHormiga/Text: " + hormigas + " / 6\n", Pantalla);
        Assert.Contains("text Canvas-general/ImgComida/Text: " + Mundo.numfood + " / 25\n", Pantalla);
        Assert.Contains("text Canvas-general/ImgMaterial/Text: " + Mundo.nummat + " / 25\n", Pantalla);
        Assert.True(Mundo.nummat > 10);
        // Food taken from the map is the sum of max_comida minus comida over every object tagged
        // comida. Above zero means workers have eaten from at least one source.
        int comida = GameObject.FindGameObjectsWithTag("comida").Sum(g => g.GetComponent<Control_Comida>().max_comida - g.GetComponent<Control_Comida>().comida);
        Assert.True(comida > 0);
    }

    [Fact]
    public void Con_mas_de_diez_fuentes_las_obreras_siguen_eligiendo_una()
    {
        Fase(1);
        GameObject fuente = GameObject.Find("oFood");
        // Ten copies of the food source are placed 8 units apart along z = 10 (x from 10 to 82),
        // giving more than ten sources. The workers must still pick one and eat, which the sum
        // below checks after 60 seconds.
        for (int i = 0; i < 10; i++) Object.Instantiate(fuente, new Vector3(10 + 8 * i, 0, 10), fuente.transform.rotation).name = "oFood";
        Esperar(60);
        Assert.True(GameObject.FindGameObjectsWithTag("comida").Sum(g => g.GetComponent<Control_Comida>().max_comida - g.GetComponent<Control_Comida>().comida) > 0);
    }

    [Fact]
    public void Los_almacenes_y_las_fuentes_tienen_tope()
    {
        Fase(1);
        // Stores are capped at maxfood and maxmat: adding 100 to an empty store of cap 25 leaves
        // 25, and 20 plus 5 reaches the cap exactly.
        Mundo.add_food(100);
        Mundo.add_mat(100);
        Assert.Equal(25, Mundo.numfood);
        Assert.Equal(25, Mundo.nummat);
        Mundo.numfood = 20;
        Mundo.add_food(5);
        Assert.Equal(25, Mundo.numfood);

        Control_Comida fuente = GameObject.Find("oFood").GetComponent<Control_Comida>();
        Control_Material pila = GameObject.Find("oMat").GetComponent<Control_Material>();
        // comida is a byte, hence the cast. Starting 20 below its maximum, the source is 5 short
        // after 10.1 seconds, so it regrew 15. The material pile starting 5 below its maximum ends
        // exactly at max_material, and ten more seconds fill the food source without passing
        // max_comida.
        fuente.comida = (byte)(fuente.max_comida - 20);
        pila.material = pila.max_material - 5;
        Esperar(10.1f);
        Assert.Equal(fuente.max_comida - 5, fuente.comida);
        Assert.Equal(pila.max_material, pila.material);
        Esperar(10);
        Assert.Equal(fuente.max_comida, fuente.comida);
    }

    [Fact]
    public void Sin_comida_en_el_mapa_el_hormiguero_se_funda_lejos_del_material()
    {
        Fase(1, fundar: false);
        // With every food source gone, founding must still succeed. The short wait lets Unity
        // carry out the destroys, which take effect at the end of the frame, before Fundar runs.
        foreach (GameObject fuente in GameObject.FindGameObjectsWithTag("comida")) Object.Destroy(fuente);
        Esperar(0.02f);
        Fundar();
        Assert.True(Control_Reina.instance == null);
    }

    [Fact]
    public void El_tope_de_hormigas_multiplica_la_base_de_6()
    {
        // Menu() is called first and Fase gets menu: false, so the maxants value of 2 set in
        // between is the one the level starts with.
        Menu();
        PlayerPrefs.SetInt("maxants", 2);
        Fase(2, menu: false);
        // get_maxants still reports the base of 6, while the spawn limit and the counter use 6 × 2
        // = 12. The large store keeps food from limiting growth during the 150 seconds.
        Assert.Equal(6, Mundo.get_maxants());
        Mundo.maxfood = 500;
        Mundo.numfood = 400;
        Esperar(150);
        Assert.Equal(12, Todos("hormiga_original(Clone)").Length);
        Assert.Contains("text Canvas-general/ImgHormiga/Text: 12 / 12\n", Pantalla);
    }

    [Fact]
    public void Tocar_una_fuente_la_cambia_entre_V_y_X_y_una_gastada_muestra_barra()
    {
        Fase(1);
        // A click on a source switches its label between X and V. Two objects are named oMat:
        // after the plain clicks leave one at V, the positioned click marks the other X.
        Click("oMat");
        Assert.Contains("text oMat/oMatText: X\n", Pantalla);
        Click("oMat");
        Assert.DoesNotContain("oMatText: X", Pantalla);
        Assert.Equal("", Juego.Orden("click oMat 64 62"));
        Assert.Equal(new[] { "V", "X" }, Todos("oMat").Select(g => g.GetComponentInChildren<TextMesh>().text));
        // A full source shows no bar. Once its comida is set to 30 a bar appears, and opening the
        // anthill panel removes it.
        Assert.DoesNotContain("gui bar", Pantalla);
        GameObject.Find("oFood").GetComponent<Control_Comida>().comida = 30;
        Esperar(0.02f);
        Assert.Contains("gui bar 0 size 30 of 0..", Pantalla);
        Click("BtnIcoHormi");
        Assert.DoesNotContain("gui bar", Pantalla);
    }

    [Fact]
    public void El_panel_del_hormiguero_muestra_el_coste_y_compra_al_segundo_toque()
    {
        Fase(1);
        // The anthill panel replaces the general canvas and pauses the game.
        Click("BtnIcoHormi");
        Assert.True(Activo("Canvas-Hormi"));
        Assert.False(Activo("Canvas-general"));
        Assert.Equal(0, Time.timeScale);
        // Reads the panel's message line afresh each time, because every press rewrites it.
        string msg() => GameObject.Find("MSG").GetComponent<Text>().text;

        Mundo.numfood = 25;
        Mundo.nummat = 25;
        // Every purchase takes two presses: the first only shows the cost and the second pays it.
        // Food storage costs 15 material, so 25 drops to 10 and maxfood goes from 25 to 50.
        // Material storage costs 15 food in the same way.
        Click("BtnComida");
        Assert.Equal("15 material is needed. Press again to activar", msg());
        Click("BtnComida");
        Assert.Equal("Food stores improved. Now you have more space", msg());
        Assert.Equal(50, Mundo.maxfood);
        Assert.Equal(10, Mundo.nummat);
        Assert.Equal("2", GameObject.Find("TextNivFood").GetComponent<Text>().text);

        Click("BtnMaterial");
        Click("BtnMaterial");
        Assert.Equal(50, Mundo.maxmat);
        Assert.Equal(10, Mundo.numfood);

        // With 10 food and 10 material the second press reports both shortfalls. Refilled to 50
        // each, the next press shows the price again, so the two-press cycle restarts after an
        // error. Speed costs 15 of each (food 50 to 35, speed 1.6), and cargo costs 15 material
        // (35 to 20, capacity 4).
        Click("BtnVelocidad");
        Click("BtnVelocidad");
        Assert.Equal("Error! more food (15) and materials (15) needed", msg());
        Mundo.numfood = Mundo.nummat = 50;
        Click("BtnVelocidad");
        Assert.Equal("Needs 15 of food and 15 materials", msg());
        Click("BtnVelocidad");
        Assert.Equal(1.6f, Mundo.vel_hormiga, 3);
        Assert.Equal(35, Mundo.numfood);
        Click("BtnCarga");
        Click("BtnCarga");
        Assert.Equal(4, Mundo.carga_hormiga);
        Assert.Equal(20, Mundo.nummat);
        Assert.Equal("2", GameObject.Find("TextNivcargo").GetComponent<Text>().text);

        // The anthill upgrade needs 50 of each, so with 35 food and 20 material the second press
        // fails. After topping up, the two presses spend everything, raise the level to 2 and lift
        // the ant cap from 6 to 11.
        Click("BtnHormiguero");
        Assert.Equal("50 of food and 50 materials are needed. Press again to activate", msg());
        Click("BtnHormiguero");
        Assert.Equal("Error! 50 of food and 50 is needed", msg());
        Mundo.numfood = 50;
        Mundo.nummat = 50;
        Click("BtnHormiguero");
        Click("BtnHormiguero");
        Assert.Equal(2, Mundo.numanthill);
        Assert.Equal(11, Mundo.get_maxants());
        Assert.Equal(0, Mundo.numfood);
        Assert.Equal(0, Mundo.nummat);
        Assert.Equal("2", GameObject.Find("TextNivHormi").GetComponent<Text>().text);

        // Forcing the anthill and food-storage levels to their top makes both upgrades refuse with
        // the maximum-level message, and the refusal leaves the anthill label at 2.
        Mundo.numanthill = 5;
        Mundo.numnivfood = 10;
        Click("BtnHormiguero");
        Click("BtnHormiguero");
        Assert.Equal("Already at maximun level", msg());
        Assert.Equal("2", GameObject.Find("TextNivHormi").GetComponent<Text>().text);
        Click("BtnComida");
        Click("BtnComida");
        Assert.Equal("Already at maximun level", msg());

        // Closing the panel brings back the general canvas and unpauses.
        Click("BtnHormiOK");
        Assert.False(Activo("Canvas-Hormi"));
        Assert.True(Activo("Canvas-general"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void La_configuracion_se_abre_en_pausa_y_guarda_lo_elegido()
    {
        Fase(1);
        // The settings panel pauses the game and starts from the defaults: quality 3 shown as
        // Normal, 6 ants, sound on.
        Click("BtnConf");
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("text Canvas-Conf/Cabecera: Configuration\n", Pantalla);
        Assert.Contains("text Canvas-Conf/ButtonGraf/Text: Normal\n", Pantalla);
        Assert.Contains("text Canvas-Conf/ButtonMaxHormi/Text: 6\n", Pantalla);
        Assert.Contains("text Canvas-Conf/ButtonSon/Text: On\n", Pantalla);

        // Each press advances the quality setting and saves it: 3 goes to 4 and 5, then wraps to 1
        // and back to 3, so the loop ends where it started.
        foreach (var (nivel, texto) in new[] { (4, "High"), (5, "Ultra"), (1, "Low"), (3, "Normal") })
        {
            Click("ButtonGraf");
            Assert.Equal(nivel, PlayerPrefs.GetInt("graficos"));
            Assert.Contains("text Canvas-Conf/ButtonGraf/Text: " + texto + "\n", Pantalla);
        }
        // The ant cap cycles 6, 12, 18 and back to 6, saved as the multiplier n / 6 (2, 3, 1).
        foreach (int n in new[] { 12, 18, 6 })
        {
            Click("ButtonMaxHormi");
            Assert.Contains("text Canvas-Conf/ButtonMaxHormi/Text: " + n + "\n", Pantalla);
            Assert.Equal(n / 6, PlayerPrefs.GetInt("maxants"));
        }
        // Turning sound off saves 0 and disables the terrain's AudioListener, and a second press
        // turns it back on.
        Click("ButtonSon");
        Assert.Contains("text Canvas-Conf/ButtonSon/Text: Off\n", Pantalla);
        Assert.Equal(0, PlayerPrefs.GetInt("sonido"));
        Assert.False(Terrain.activeTerrain.GetComponent<AudioListener>().enabled);
        Click("ButtonSon");
        Assert.True(Simpant.instance.sonido);

        // ButtonVolver and a second BtnConf press both close the panel and unpause. ButtonSalir
        // loads the level selection scene.
        Click("ButtonVolver");
        Assert.False(Activo("Canvas-Conf"));
        Assert.Equal(1, Time.timeScale);
        Click("BtnConf");
        Click("BtnConf");
        Assert.False(Activo("Canvas-Conf"));
        Assert.Equal(1, Time.timeScale);
        Click("BtnConf");
        Click("ButtonSalir");
        Assert.Equal("mision", Engine.Scene);
    }

    [Theory]
    [InlineData("BotonCat", "Configuracio", "Baix")]
    [InlineData("BotonEsp", "Configuracion", "Bajo")]
    public void La_configuracion_sale_en_el_idioma_elegido(string idioma, string cabecera, string bajo)
    {
        // The language is chosen on the menu and quality forced to 1 before entering level 1. The
        // settings panel must then show the header and the lowest quality label in that language.
        Menu();
        Click(idioma);
        PlayerPrefs.SetInt("graficos", 1);
        PlayerPrefs.SetInt("nivel", 0);
        Click("Play");
        Click("Level 1");
        Click("Next");
        Click("BtnMisionOK");
        Click("BtnConf");
        Assert.Contains("text Canvas-Conf/Cabecera: " + cabecera + "\n", Pantalla);
        Assert.Contains("text Canvas-Conf/ButtonGraf/Text: " + bajo + "\n", Pantalla);
    }

    [Fact]
    public void El_boton_de_camara_cambia_entre_2D_y_3D()
    {
        Fase(1);
        // The level starts on the 3D camera. BtnCam switches to the 2D one with only one of them
        // active, and its label names the current view.
        Assert.Contains("camera: Camera3d\n", Pantalla);
        Click("BtnCam");
        Assert.Contains("camera: Camera2d\n", Pantalla);
        Assert.DoesNotContain("Camera3d", Pantalla);
        Assert.Contains("text Canvas-general/BtnCam/Text: 2D\n", Pantalla);
        Click("BtnCam");
        Assert.Contains("camera: Camera3d\n", Pantalla);
        Assert.Contains("text Canvas-general/BtnCam/Text: 3D\n", Pantalla);
    }

    [Fact]
    public void Sin_comida_avisa_mueren_hormigas_y_acaba_la_partida()
    {
        Fase(2);
        // The low-food warning is absent with 12 food but shows once the store drops to 10.
        Mundo.numfood = 12;
        Esperar(3.1f);
        Assert.DoesNotContain("Your food reserves are low!", Pantalla);
        Mundo.numfood = 10;
        Esperar(0.02f);
        Assert.Contains("Your food reserves are low!", Pantalla);
        // A large store lets the colony grow for 40 seconds so that at least three ants are alive.
        Mundo.maxfood = 500;
        Mundo.numfood = 200;
        Esperar(40);
        int vivas = GameObject.FindGameObjectsWithTag("hormiga").Length;
        Assert.True(vivas >= 3);
        // Marking every food source X keeps the empty store at zero, and one ant starves within
        // 10.1 seconds.
        foreach (GameObject fuente in GameObject.FindGameObjectsWithTag("comida")) fuente.transform.Find("oFoodText").GetComponent<TextMesh>().text = "X";
        Mundo.numfood = 0;
        Esperar(10.1f);
        Assert.Equal(vivas - 1, GameObject.FindGameObjectsWithTag("hormiga").Length);
        Assert.Contains("One of your ants has died for famishing", Pantalla);
        // Waits in one-second steps, at most 300, until every ant has starved. The game-over
        // message follows, and 6.1 seconds later the level selection scene is loaded.
        for (int i = 0; i < 300 && GameObject.FindGameObjectsWithTag("hormiga").Length > 0; i++) Esperar(1);
        Assert.Empty(GameObject.FindGameObjectsWithTag("hormiga"));
        Esperar(0.1f);
        Assert.Contains("GAME OVER. All ants killed!", Pantalla);
        Esperar(6.1f);
        Assert.Equal("mision", Engine.Scene);
    }

    [Fact]
    public void En_invierno_el_frio_mata_una_hormiga_cada_30_segundos()
    {
        // In phase 4 one ant has not yet died at 29 seconds and has at 30.1. Food is kept high so
        // starvation cannot be the cause.
        Fase(4);
        Mundo.maxfood = 120;
        Mundo.numfood = 110;
        Esperar(29);
        int vivas = GameObject.FindGameObjectsWithTag("hormiga").Length;
        Assert.True(vivas >= 3);
        Esperar(1.1f);
        Assert.Equal(vivas - 1, GameObject.FindGameObjectsWithTag("hormiga").Length);
        Assert.Contains("One of your ants has died frozen", Pantalla);

        // The third death makes it colder; playing the level again starts from 30 seconds.
        Esperar(60);
        // By then about 90 seconds have passed and three ants have frozen.
        Assert.Contains("Come on! the cold is increasing...", Pantalla);
        Click("BtnConf");
        Click("ButtonSalir");
        Click("Back");
        // The level is entered again from the selection screen, and the stores are refilled for
        // the new play.
        Fase(4, menu: false);
        Mundo.maxfood = 120;
        Mundo.numfood = 110;
        Esperar(30.1f);
        Assert.Contains("One of your ants has died frozen", Pantalla);
        // The death message clears, and no other ant freezes in the 20 seconds after the first
        // death.
        Esperar(20);
        Assert.DoesNotContain("died frozen", Pantalla);
    }

    [Fact]
    public void Al_cumplir_el_objetivo_se_guarda_el_progreso_y_se_ofrece_seguir_o_pasar()
    {
        // Reaching 100 food in phase 1 completes the level at once and saves progress 1. After 4.1
        // seconds the choice panel pauses the game.
        Fase(1);
        Mundo.maxfood = 200;
        Mundo.numfood = 100;
        Esperar(0.02f);
        Assert.Contains("WELL DONE!\nLevel Completed!", Pantalla);
        Assert.Equal(1, PlayerPrefs.GetInt("nivel"));
        Esperar(4.1f);
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("text Canvas-Opcion/ButtonA/Text: Continue Playing\n", Pantalla);
        Assert.Contains("text Canvas-Opcion/ButtonB/Text: Next Level\n", Pantalla);
        // Continue resumes play with the panel closed, and it does not reopen in the next ten
        // seconds even though the objective is still met.
        Click("ButtonA");
        Assert.False(Activo("Canvas-Opcion"));
        Assert.Equal(1, Time.timeScale);
        Esperar(10);
        Assert.False(Activo("Canvas-Opcion"));

        Fase(1);
        // A saved progress higher than the passed level is kept, not lowered to 1. Next Level then
        // loads phase 2 with its mission panel.
        PlayerPrefs.SetInt("nivel", 5);
        Mundo.maxfood = 200;
        Mundo.numfood = 100;
        Esperar(4.1f);
        Assert.Equal(5, PlayerPrefs.GetInt("nivel"));
        Click("ButtonB");
        Assert.Equal("fase2", Engine.Scene);
        Assert.Equal(2, Simpant.instance.fase);
        Assert.Contains("text Canvas-Mision/Mision: 2\n", Pantalla);
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    public void Cada_fase_tiene_su_objetivo(int fase)
    {
        // Stores just below 100 and a level-1 anthill must not pass any phase. The switch then
        // meets each objective one condition at a time and checks each partial state as not
        // passed. Phase 2 needs 100 material. Phases 3 and 5 first need get_numarac brought to
        // zero; phase 3 also needs anthill level 2 and phase 5 tot_avispas at zero. Phase 4 needs
        // 125 food, and 124 fails. Passing saves the phase number as progress.
        Fase(fase);
        if (fase == 3) Assert.StartsWith("Reach the level 2 Anthill", Mundo.objetivos);
        Mundo.maxfood = Mundo.maxmat = 500;
        Mundo.numfood = Mundo.nummat = 99;
        Mundo.numanthill = 1;
        Esperar(0.02f);
        Assert.False(Mundo.nivel_pasado);
        switch (fase)
        {
            case 2: Mundo.nummat = 100; break;
            case 3:
                Mundo.sub_numarac(Mundo.get_numarac());
                Esperar(0.02f);
                Assert.False(Mundo.nivel_pasado);
                Mundo.numanthill = 2;
                break;
            case 4:
                Mundo.numfood = 124;
                Esperar(0.02f);
                Assert.False(Mundo.nivel_pasado);
                Mundo.numfood = 125;
                break;
            case 5:
                Mundo.sub_numarac(Mundo.get_numarac());
                Esperar(0.02f);
                Assert.False(Mundo.nivel_pasado);
                Ctrl_Avispero.tot_avispas = 0;
                break;
        }
        Esperar(0.02f);
        Assert.True(Mundo.nivel_pasado);
        Assert.Equal(fase, PlayerPrefs.GetInt("nivel"));
    }

    [Fact]
    public void La_fase_3_empieza_con_la_camara_de_cine()
    {
        // Phase 3 opens on the cinematic camera with its text and no mission panel. At 20 seconds
        // it switches to the 3D camera and the mission panel appears with the game paused.
        Menu();
        PlayerPrefs.SetInt("nivel", 2);
        Click("Play");
        Click("Level 3");
        Click("Next");
        Assert.Contains("camera: Camera_cine\n", Pantalla);
        Assert.Contains("Here was a terrible battle", Pantalla);
        Assert.False(Activo("Canvas-Mision"));
        Esperar(19.9f);
        Assert.Contains("camera: Camera_cine\n", Pantalla);
        Esperar(0.2f);
        Assert.Contains("camera: Camera3d\n", Pantalla);
        Assert.Contains("text Canvas-Mision/Text: This is your antqueen", Pantalla);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(2f, GameObject.Find("aranya").GetComponent<Control_Aranya>().vel_aranya);
        Click("BtnMisionOK");
        Assert.False(Activo("Canvas-Mision"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Sin_conexion_avisa_y_vuelve_al_menu()
    {
        Fase(1);
        // Losing the connection during a level shows a warning and returns to the menu within four
        // seconds.
        Engine.Internet = false;
        Esperar(0.04f);
        Assert.Contains("Connection problem. Returning Menu...", Pantalla);
        Esperar(4);
        Assert.Equal("menu", Engine.Scene);
    }
}
