/*
 * Checks the main menu scene. The language buttons reload it translated, and saved settings are
 * restored on start. Play and New Game gate entry to level selection, and Quit asks the engine to
 * stop. Anuncios drives the banner, full-screen and reward ads and, like Simpant, exists once
 * across scene changes.
 */
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;
using static Ayuda;

public class MenuTests
{
    [Theory]
    [InlineData("BotonCat", "Jugar", "Nou Joc", "Sortir del Joc")]
    [InlineData("BotonEsp", "Jugar", "Nuevo Juego", "Salir del Juego")]
    [InlineData("BotonIng", "Play", "New Game", "Quit Game")]
    public void El_idioma_recarga_el_menu_traducido(string boton, string jugar, string nuevo, string salir)
    {
        // Each language button reloads the menu scene with its labels translated.
        Menu();
        Click(boton);
        Assert.Equal("menu", Engine.Scene);
        Assert.Contains("text Play: " + jugar + "\n", Pantalla);
        Assert.Contains("text New Game: " + nuevo + "\n", Pantalla);
        Assert.Contains("text Quit Game: " + salir + "\n", Pantalla);
    }

    [Fact]
    public void Las_opciones_guardadas_se_recuperan_al_empezar()
    {
        // Without a preferences file the defaults are quality 3, multiplier 1 and sound on. A file
        // passed as prefs overrides all three.
        Menu();
        Assert.Equal(3, QualitySettings.GetQualityLevel());
        Assert.Equal(1, PlayerPrefs.GetInt("maxants"));
        Assert.True(Simpant.instance.sonido);

        string archivo = Path.GetTempFileName();
        File.WriteAllLines(archivo, new[] { "graficos=5", "maxants=2", "sonido=0" });
        Menu(prefs: archivo);
        File.Delete(archivo);
        Assert.Equal(5, QualitySettings.GetQualityLevel());
        Assert.Equal(2, PlayerPrefs.GetInt("maxants"));
        Assert.False(Simpant.instance.sonido);
    }

    [Fact]
    public void Jugar_abre_la_seleccion_de_nivel_solo_con_internet()
    {
        // Offline, Play stays on the menu and shows the internet notice, which was hidden before
        // the press.
        Menu(internet: false);
        Assert.DoesNotContain("internetads", Pantalla);
        Click("Play");
        Assert.Equal("menu", Engine.Scene);
        Assert.Contains("text internetads: Free version requires internet\n", Pantalla);

        Menu(internet: true);
        Click("Play");
        Assert.Equal("mision", Engine.Scene);
    }

    [Fact]
    public void Nuevo_juego_avisa_y_al_segundo_toque_borra_el_progreso()
    {
        Menu();
        // The first press only warns and keeps the saved progress; the second erases it and opens
        // level selection.
        PlayerPrefs.SetInt("nivel", 3);
        Click("New Game");
        Assert.Equal("menu", Engine.Scene);
        Assert.Contains("text avisonewgame: Push again to erase your progress...\n", Pantalla);
        Assert.Equal(3, PlayerPrefs.GetInt("nivel"));
        Click("New Game");
        Assert.Equal("mision", Engine.Scene);
        Assert.Equal(0, PlayerPrefs.GetInt("nivel"));
    }

    [Fact]
    public void Salir_termina_el_programa()
    {
        Menu();
        Assert.Equal("", Juego.Orden("click Quit Game"));
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void El_banner_se_muestra_y_un_solo_Anuncios_y_Simpant_sobreviven()
    {
        Menu();
        Assert.Equal(1, BannerView.Shown);
        Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
        Click("BotonEsp");
        Click("Play");
        // After going to level selection and back, exactly one Anuncios and one Simpant exist, and
        // the language chosen before is kept.
        Click("Back");
        Assert.Equal("menu", Engine.Scene);
        Assert.Single(Engine.Objects, g => g.GetComponent<Anuncios>() != null);
        Assert.Single(Engine.Objects, g => g.GetComponent<Simpant>() != null);
        Assert.Equal(1, Simpant.instance.lenguaje);
    }

    [Fact]
    public void Los_anuncios_se_piden_muestran_ocultan_y_recargan()
    {
        Menu();
        // A full-screen ad is shown once after a request, and a second show without a new request
        // adds nothing.
        Anuncios.instance.RequestFullScreenAd();
        Anuncios.instance.ShowFullScreenAd();
        Assert.Equal(1, InterstitialAd.Shown);
        Anuncios.instance.ShowFullScreenAd();
        Assert.Equal(1, InterstitialAd.Shown);
        Anuncios.instance.HideBanner();
        Assert.Equal(0, BannerView.Shown);
        Anuncios.instance.ShowBanner();
        Assert.Equal(1, BannerView.Shown);
        Anuncios.instance.DestroyBanner();
        Assert.Equal(0, BannerView.Shown);
        // recarga_anuncios brings the banner back and loads the reward video, and calling it twice
        // still leaves one banner shown.
        Anuncios.instance.recarga_anuncios();
        Assert.Equal(1, BannerView.Shown);
        Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
        Anuncios.instance.recarga_anuncios();
        Assert.Equal(1, BannerView.Shown);
    }
}
