using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Progress is saved in the working folder, as PlayerPrefs keeps it between runs.
        Juego.Iniciar("simpant.prefs");
        string linea;
        while (!Engine.QuitRequested && (linea = Console.ReadLine()) != null)
        {
            string salida = Juego.Orden(linea);
            if (salida == null) break;
            Console.Write(salida);
        }
    }
}
