/*
 * Plays several levels through the Ayuda helpers, puts worms, spiders, wasps and the butterfly at
 * fixed spots or sets their fields directly, then advances game time and checks food, creature
 * counts and which objects are still alive. Each test starts from a fresh menu through Fase, which
 * seeds Random with 7, so the long timed waits repeat the same way each run. The tests share
 * static game state (Mundo.instance, the Ctrl_Avispero statics), which is why the assembly turns
 * off parallel test runs. Polling loops wait in fixed steps with an upper bound, so a state that
 * is never reached fails the later assert instead of hanging.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Ayuda;

public class EnemigosTests
{
    [Fact]
    public void Atacar_a_un_gusano_lo_marca_y_las_hormigas_lo_arrastran_a_casa()
    {
        Fase(2);
        // Raises the food limit and the stock so the gain from the worm can show up in numfood.
        Mundo.maxfood = 1000;
        Mundo.numfood = 200;
        Esperar(40);
        GameObject gusano = GameObject.Find("gusano");
        // Moves the worm to a fixed spot so the tap and the haul start from a known place.
        gusano.transform.position = new Vector3(54, 0, 54);

        Click("gusano");
        Assert.True(Activo("AtkBut") && Activo("NoAtkBut"));
        // Making no choice for 2.1 s must close both buttons, so the choice closes by itself after
        // about two seconds.
        Esperar(2.1f);
        Assert.False(Activo("AtkBut") || Activo("NoAtkBut"));

        Click("gusano");
        // Declining must leave the worm unmarked and with no attackers even five seconds later.
        Click("NoAtkBut");
        Assert.False(Activo("AtkBut") || Activo("NoAtkBut"));
        Esperar(5);
        Assert.False(gusano.GetComponent<Control_Gusano>().ataque);
        Assert.Equal(0, gusano.GetComponent<Control_Gusano>().atacantes);

        Click("gusano");
        Click("AtkBut");
        Assert.False(Activo("AtkBut") || Activo("NoAtkBut"));
        Assert.True(gusano.GetComponent<Control_Gusano>().ataque);
        // A cloned attack button stays active while the attack lasts and must be gone once the
        // worm is.
        Assert.True(Activo("AtkBut(Clone)"));
        int comida = Mundo.numfood;
        // Checks once a second for up to 180 s and stops as soon as the worm is destroyed, which
        // the stub's == reports as null.
        for (int i = 0; i < 180 && gusano != null; i++) Esperar(1);
        Assert.True(gusano == null);
        Assert.False(Activo("AtkBut(Clone)"));
        // Food must end at least 80 above the count taken when the attack began (100 less a margin
        // of 20).
        Assert.True(Mundo.numfood >= comida + 100 - 20);
        // No ant may stay parented to anything after the worm is gone.
        Assert.All(GameObject.FindGameObjectsWithTag("hormiga"), h => Assert.Null(h.transform.parent));
    }

    /// <summary>
    /// Each row gives attackers, spider scale and expected food: one ant takes a 0.45 spider for
    /// 50, two ants with a 0.6 spider pay nothing and the spider stays, and four or five ants take
    /// 0.75 and 1 spiders for 100.
    /// </summary>
    [Theory]
    [InlineData(1, 0.45f, 50)]
    [InlineData(2, 0.6f, 0)]
    [InlineData(4, 0.75f, 100)]
    [InlineData(5, 1f, 100)]
    public void La_arana_se_arrastra_segun_su_tamano_y_sus_atacantes(int atacantes, float tamano, int paga)
    {
        Fase(5, fundar: false);
        Mundo.maxfood = 1000;
        GameObject arana = GameObject.Find("aranya");
        Control_Aranya control = arana.GetComponent<Control_Aranya>();
        arana.transform.position = new Vector3(60, 0, 50);
        arana.transform.localScale = new Vector3(tamano, tamano, tamano);
        control.ataque = true;
        control.atacantes = (byte)atacantes;
        // Puts the spider straight into state 4 with the attack flag set, so the check starts from
        // that state without a fight.
        control.st_aranya = 4;
        int comida = Mundo.numfood, aranas = Mundo.get_numarac();
        Esperar(10);
        Assert.Equal(comida + paga, Mundo.numfood);
        Assert.Equal(paga > 0, arana == null);
        // The spider count drops by one only in the rows where food was paid.
        Assert.Equal(paga > 0 ? aranas - 1 : aranas, Mundo.get_numarac());
    }

    [Fact]
    public void Una_avispa_arrastrada_a_casa_paga_100_y_descuenta_una_avispa()
    {
        Fase(5, fundar: false);
        Mundo.maxfood = 1000;
        // Feeds the nest 30 so that after 6 s it holds two wasps, as the next assert checks.
        Ctrl_Avispero.comida = 30;
        Esperar(6);
        Assert.Equal(2, Ctrl_Avispero.instance.num_avispas());
        GameObject avispa = GameObject.Find("avispa");
        Control_Avispa control = avispa.GetComponent<Control_Avispa>();
        avispa.transform.position = new Vector3(55, 0, 50);
        control.ataque = true;
        control.atacantes = 3;
        control.st_avispa = 4;
        int comida = Mundo.numfood;
        Esperar(10);
        Assert.True(avispa == null);
        Assert.Equal(comida + 100, Mundo.numfood);
        // The nest's count must equal the wasps still active, so the hauled one was taken off its
        // tally.
        Assert.Equal(Todos("avispa").Length, Ctrl_Avispero.instance.num_avispas());
    }

    [Fact]
    public void Una_avispa_que_sueltan_las_hormigas_vuelve_a_volar()
    {
        Fase(5, fundar: false);
        GameObject avispa = GameObject.Find("avispa");
        Control_Avispa control = avispa.GetComponent<Control_Avispa>();
        control.atacantes = 3;
        control.st_avispa = 4;
        Esperar(1);
        // While three attackers hold the wasp in state 4 its fly clip is off; with the attackers
        // set to 0 it must turn on within 0.1 s.
        Assert.False(avispa.GetComponent<Animation>()["vuela"].enabled);
        control.atacantes = 0;
        Esperar(0.1f);
        Assert.True(avispa.GetComponent<Animation>()["vuela"].enabled);
    }

    [Fact]
    public void La_arana_hambrienta_caza_una_hormiga_y_la_joven_crece()
    {
        Fase(5);
        Mundo.maxfood = 1000;
        Mundo.numfood = 300;
        Esperar(15);
        int hormigas = GameObject.FindGameObjectsWithTag("hormiga").Length;
        GameObject arana = GameObject.Find("aranya");
        Control_Aranya control = arana.GetComponent<Control_Aranya>();
        arana.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        // A young spider at scale 0.5 is set two units east of home in state 3, so it starts next
        // to the ants.
        control.edad = 1;
        arana.transform.position = Mundo.get_home_position() + new Vector3(2, 0, 0);
        control.st_aranya = 3;
        // Polls every half second for up to 30 s until the x scale passes 0.55.
        for (int i = 0; i < 60 && arana.transform.localScale.x < 0.55f; i++) Esperar(0.5f);
        // Growth must land at exactly 0.6 in x and z, to three decimals.
        Assert.Equal(0.6f, arana.transform.localScale.x, 3);
        Assert.Equal(0.6f, arana.transform.localScale.z, 3);
        // The ant count may rise by at most one over the count taken before the wait, as a margin
        // for ants born meanwhile.
        Assert.True(GameObject.FindGameObjectsWithTag("hormiga").Length < hormigas + 2);
        Assert.NotEqual(5, control.st_aranya);
    }

    [Fact]
    public void Las_aranas_adultas_ponen_huevos_que_nacen_hasta_el_maximo()
    {
        Fase(5, fundar: false);
        Esperar(150);
        int aranas = Todos("aranya").Length;
        Assert.True(aranas > 1);
        Assert.Equal(aranas, Mundo.get_numarac());
        // Raises the game's spider count to its maximum without adding spiders, so after another
        // 150 s the number of spider objects must not change.
        Mundo.add_numarac(Mundo.get_maxarac() - Mundo.get_numarac());
        Esperar(150);
        Assert.Equal(aranas, Todos("aranya").Length);
    }

    [Fact]
    public void El_avispero_cria_avispas_que_llevan_recursos_y_hormigas_al_nido()
    {
        Fase(5);
        Mundo.maxfood = 1000;
        Mundo.numfood = 300;
        // A hunt is given up, and the ant left, when something else is eating it.
        Control_Avispa cazadora = null;
        // Polls for up to 200 s until some wasp is in state 5.
        for (int i = 0; i < 400 && cazadora == null; i++)
        {
            Esperar(0.5f);
            cazadora = Todos("avispa").Select(a => a.GetComponent<Control_Avispa>()).FirstOrDefault(a => a.st_avispa == 5);
        }
        Vector3 sobre = cazadora.targetPosition;
        // Picks the marked ant nearest the hunter's target, by the sum of the x and z distances.
        GameObject presa = GameObject.FindGameObjectsWithTag("hormiga").Where(h => h.GetComponent<Control_Hormiga>().marcada)
            .OrderBy(h => System.Math.Abs(h.transform.position.x - sobre.x) + System.Math.Abs(h.transform.position.z - sobre.z)).First();
        // Setting the prey to status 5 must switch the hunter to state 3 within 0.1 s, then the
        // hunter must leave state 3 within 150 s while the ant still exists.
        presa.GetComponent<Control_Hormiga>().status = 5;
        Esperar(0.1f);
        Assert.Equal(3, cazadora.st_avispa);
        for (int i = 0; i < 300 && cazadora.st_avispa == 3; i++) Esperar(0.5f);
        Assert.NotEqual(3, cazadora.st_avispa);
        Assert.True(presa != null);

        bool hormiga_llevada = false;
        for (int i = 0; i < 400 && !hormiga_llevada; i++)
        {
            Esperar(0.5f);
            // An ant counts as carried when its parent is named avispa and its status is 9.
            hormiga_llevada = GameObject.FindGameObjectsWithTag("hormiga").Any(h => h.transform.parent != null && h.transform.parent.name == "avispa" && h.GetComponent<Control_Hormiga>().status == 9);
        }
        Assert.True(hormiga_llevada);
        Assert.True(Ctrl_Avispero.comida + Ctrl_Avispero.materiales > 0);

        // With 1000 food the nest must reach six wasps within 60 s, both by its own count and by
        // active objects.
        Ctrl_Avispero.comida = 1000;
        Esperar(60);
        Assert.Equal(6, Ctrl_Avispero.instance.num_avispas());
        Assert.Equal(6, Todos("avispa").Length);
    }

    [Fact]
    public void Gusanos_rinoceronte_y_mariposa_no_salen_del_terreno_y_la_mariposa_se_posa_en_flores()
    {
        Menu();
        // Eleven flowers, one more than the butterfly's list held.
        Engine.RegisterScene("fase1", () =>
        {
            Escenas.Fase(1);
            for (int i = 0; i < 8; i++) new GameObject("flor") { tag = "flower" }.transform.position = new Vector3(10 + 12 * i, 0, 90 - 10 * i);
        });
        // The menu is not restarted here, so the scene registered above stays in place.
        Fase(1, fundar: false, menu: false);
        GameObject mariposa = GameObject.Find("marisopla(Clone)");
        Vector3[] flores = GameObject.FindGameObjectsWithTag("flower").Select(f => f.transform.position).ToArray();
        Assert.Equal(11, flores.Length);
        int posadas = 0;
        // Runs 900 one-second steps and checks that every active worm, rhino and butterfly stays
        // within 0 to 100 on x and z.
        for (int i = 0; i < 900; i++)
        {
            Esperar(1);
            foreach (GameObject g in Engine.Objects.Where(g => g.activeInHierarchy && (g.name == "gusano" || g.name == "marisopla(Clone)" || g.name == "rinoceronte(Clone)")))
            {
                Assert.InRange(g.transform.position.x, 0, 100);
                Assert.InRange(g.transform.position.z, 0, 100);
            }
            // Each step with the butterfly in state 3 counts as landed, and it must then be within
            // one unit of a flower.
            if (mariposa.GetComponent<Control_Marisopla>().st_marisopla == 3)
            {
                posadas++;
                Assert.Contains(flores, f => Vector3.Distance(f, mariposa.transform.position) < 1);
            }
        }
        Assert.True(posadas > 0);
    }
}
