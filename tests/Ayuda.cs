using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays as a player would: starts the host, taps objects, waits and reads the screen.</summary>
static class Ayuda
{
    public static void Menu(bool internet = true, string prefs = null)
    {
        Random.InitState(7);
        Juego.Iniciar(prefs, internet);
    }

    /// <summary>From the menu (a fresh start unless menu is false) into level n, with n-1 levels
    /// passed and the mission panel closed; with fundar the queen founds the anthill where she starts.</summary>
    public static void Fase(int n, bool fundar = true, bool menu = true)
    {
        if (menu) Menu();
        PlayerPrefs.SetInt("nivel", n - 1);
        Click("Play");
        Click("Level " + n);
        Click("Next");
        if (n != 3) Click("BtnMisionOK");
        if (fundar) Fundar();
    }

    public static void Fundar()
    {
        Click("Queen");
        Click("Anthillbutton");
        Click("BtnMisionOK");
    }

    public static void Click(string nombre) => Assert.True(Engine.Click(nombre), "no active " + nombre);

    public static void Esperar(float segundos) => Juego.Esperar(segundos);

    public static string Pantalla => Juego.Pantalla();

    public static Mundo_Juego Mundo => Mundo_Juego.instance;

    public static GameObject[] Todos(string nombre) => Engine.Objects.Where(g => g.name == nombre && g.activeInHierarchy).ToArray();

    public static bool Activo(string nombre) => GameObject.Find(nombre) != null;
}
