/*
 * Checks the level selection scene: which level buttons are open and coloured for a saved
 * progress, and where the marker object hormi sits. It also checks what Next and Back load and how
 * the reward ad unlocks one more level.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;
using static Ayuda;

public class MisionTests
{
    /// <summary>
    /// Starts from a fresh menu, so the labels are in English, then sets the saved progress and
    /// opens level selection.
    /// </summary>
    static void Mision(int nivel)
    {
        Menu();
        PlayerPrefs.SetInt("nivel", nivel);
        Click("Play");
    }

    static Vector3 Marcador => GameObject.Find("hormi").transform.position;

    /// <summary>
    /// The position the marker takes beside a level button: the button's position shifted by 0.3 in
    /// x and -0.51 in y.
    /// </summary>
    static Vector3 Junto(string nivel) => GameObject.Find(nivel).transform.position + new Vector3(0.3f, -0.51f, 0);

    [Fact]
    public void Los_niveles_abiertos_son_verdes_y_el_marcador_esta_junto_al_ultimo_pasado()
    {
        Menu();
        Click("BotonCat");
        PlayerPrefs.SetInt("nivel", 2);
        Click("Play");
        // With progress 2, levels up to 3 are green and later ones red, and the marker sits beside
        // level 2. With progress 0 it sits beside level 1.
        Assert.Contains("text Level 3/Text: Nivell 3 (green)\n", Pantalla);
        Assert.Contains("text Level 4/Text: Nivell 4 (red)\n", Pantalla);
        Assert.Contains("text Back/Text: Tornar\n", Pantalla);
        Assert.Contains("text Next/Text: Llest\n", Pantalla);
        Assert.Equal(Junto("Level 2"), Marcador);

        Mision(0);
        Assert.Equal(0, PlayerPrefs.GetInt("nivel"));
        Assert.Contains("text Level 1/Text: Level 1 (green)\n", Pantalla);
        Assert.Contains("text Level 2/Text: Level 2 (red)\n", Pantalla);
        Assert.Equal(Junto("Level 1"), Marcador);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(3)]
    [InlineData(6)]
    public void Un_progreso_n_abre_los_niveles_hasta_n_mas_1(int progreso)
    {
        Mision(progreso);
        for (int i = 1; i <= 8; i++)
        {
            // fase is reset before each click, so a locked level, which leaves it untouched, shows
            // up as 0. Levels 1 to progress + 1 are selectable.
            Simpant.instance.fase = 0;
            Click("Level " + i);
            Assert.Equal(i <= progreso + 1 ? i : 0, Simpant.instance.fase);
        }
    }

    [Fact]
    public void Tocar_un_nivel_abierto_lo_elige_y_mueve_el_marcador()
    {
        Mision(2);
        Click("Level 3");
        Assert.Equal(3, Simpant.instance.fase);
        Assert.Equal(Junto("Level 3"), Marcador);
        // A locked level changes neither the chosen level nor the marker.
        Click("Level 5");
        Assert.Equal(3, Simpant.instance.fase);
        Assert.Equal(Junto("Level 3"), Marcador);
    }

    [Fact]
    public void Siguiente_muestra_cargando_y_abre_el_nivel_y_volver_va_al_menu()
    {
        Mision(1);
        Assert.DoesNotContain("Loading", Pantalla);
        // With fase 9, Next shows the loading text but the scene stays mision.
        Simpant.instance.fase = 9;
        Click("Next");
        Assert.Contains("text Loading: Loading...\n", Pantalla);
        Assert.Equal("mision", Engine.Scene);

        Click("Level 2");
        Click("Next");
        Assert.Equal("fase2", Engine.Scene);

        Mision(1);
        Click("Back");
        Assert.Equal("menu", Engine.Scene);
    }

    [Fact]
    public void Ver_el_anuncio_da_un_regalo_que_abre_el_siguiente_nivel()
    {
        Mision(1);
        Assert.False(Activo("planeRegalo"));
        // BannerAds shows the gift and the banner and loads the reward video. Taking the gift
        // raises progress from 1 to 2, opens level 3 and hides the gift again.
        Click("BannerAds");
        Assert.True(Activo("planeRegalo"));
        Assert.Equal(1, BannerView.Shown);
        Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
        Click("planeRegalo");
        Assert.Equal("mision", Engine.Scene);
        Assert.Equal(2, PlayerPrefs.GetInt("nivel"));
        Assert.Contains("text Level 3/Text: Level 3 (green)\n", Pantalla);
        Assert.False(Activo("planeRegalo"));
    }
}
