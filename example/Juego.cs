/*
 * Runs the game headless from text commands on top of the engine stub. Iniciar resets all engine
 * state, registers the scenes and loads the menu. Orden then turns each command into a click on a
 * named object or a run of fixed 0.02-second frames. Pantalla prints the scene, the enabled
 * cameras, any banner, the visible texts, the GUI lines and the scripted or rendered objects.
 */
using System;
using System.Globalization;
using System.Text;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host: starts the game at the menu and carries out typed commands (click, wait, show, quit).
/// </summary>
public static class Juego
{
    public const float Cuadro = 0.02f;

    /// <summary>Starts afresh at the menu; prefs names the file that keeps progress (null: memory only).</summary>
    public static void Iniciar(string prefs, bool? internet = null)
    {
        Engine.Reset();
        Engine.Internet = internet;
        Engine.PrefsFile(prefs);
        Escenas.Registrar();
        SceneManager.LoadScene("menu");
        // Frame returns true when it loaded a scene, so the loop runs until a frame ends without
        // loading one, which carries it past the menu's load and through the Start methods of the
        // new scene.
        while (Engine.Frame(Cuadro)) { }
    }

    public static void Esperar(float segundos)
    {
        // The frame count is seconds / Cuadro rounded half to even: wait 1 gives 50 frames, while
        // wait 0.01 gives 0.5, which rounds to 0 frames. A quit request stops the loop early.
        for (int i = (int)Math.Round(segundos / Cuadro); i > 0 && !Engine.QuitRequested; i--) Engine.Frame(Cuadro);
    }

    /// <summary>Carries out one command line and returns what it prints; null ends the program.</summary>
    public static string Orden(string linea)
    {
        string[] p = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (p.Length == 0) return "";
        switch (p[0])
        {
            case "click":
                int fin = p.Length;
                Vector3? punto = null;
                // The last two words count as a ground point only when both parse as numbers and
                // at least one name word is left. "click oFood 62 50" moves the mouse there and
                // clicks the oFood nearest (62, 0, 50), while "click Level 1" has too few words
                // and takes both as the name.
                if (p.Length >= 4 && Numero(p[^2], out float x) && Numero(p[^1], out float z))
                {
                    Engine.MouseOver(x, z);
                    punto = new Vector3(x, 0, z);
                    fin -= 2;
                }
                string nombre = string.Join(" ", p, 1, fin - 1);
                return Engine.Click(nombre, punto) ? "" : "no active object named '" + nombre + "'\n";
            case "wait":
                if (p.Length < 2 || !Numero(p[1], out float s)) return "usage: wait SECONDS\n";
                Esperar(s);
                return "";
            case "show":
                return Pantalla();
            case "quit":
                return null;
            default:
                return "commands: click NAME [X Z], wait SECONDS, show, quit\n";
        }
    }

    /// <summary>
    /// Invariant culture, so "62.5" parses the same whatever the machine's locale.
    /// </summary>
    static bool Numero(string t, out float v) => float.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out v);

    /// <summary>The screen as text.</summary>
    public static string Pantalla()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("scene: ").Append(Engine.Scene).Append('\n');
        foreach (GameObject g in Engine.Objects)
            foreach (Camera c in g.GetComponents<Camera>())
                if (c.enabled && g.activeInHierarchy) sb.Append("camera: ").Append(g.name).Append('\n');
        if (BannerView.Shown > 0) sb.Append("ad: banner shown\n");
        foreach (GameObject g in Engine.Objects)
        {
            if (!g.activeInHierarchy) continue;
            foreach (Text t in g.GetComponents<Text>()) sb.Append("text ").Append(Ruta(g)).Append(": ").Append(t.text).Append('\n');
            foreach (TextMesh t in g.GetComponents<TextMesh>())
            {
                sb.Append("text ").Append(Ruta(g)).Append(": ").Append(t.text);
                // A TextMesh colour is printed only when it is not plain white, the stub's
                // default.
                if (t.color.r != 1 || t.color.g != 1 || t.color.b != 1) sb.Append(" (").Append(t.color).Append(')');
                sb.Append('\n');
            }
        }
        foreach (string d in Engine.Drawn) sb.Append("gui ").Append(d).Append('\n');
        foreach (GameObject g in Engine.Objects)
        {
            MonoBehaviour[] scripts = g.GetComponents<MonoBehaviour>();
            // Objects with neither a script nor a Renderer are left out, and positions print
            // rounded to whole units.
            if (!g.activeInHierarchy || (scripts.Length == 0 && g.GetComponent<Renderer>() == null)) continue;
            Vector3 v = g.transform.position;
            sb.Append(g.name);
            if (scripts.Length > 0) sb.Append(" [").Append(string.Join(", ", Array.ConvertAll(scripts, m => m.GetType().Name))).Append(']');
            sb.Append(" at (").Append(Math.Round(v.x)).Append(", ").Append(Math.Round(v.y)).Append(", ").Append(Math.Round(v.z)).Append(")\n");
        }
        return sb.ToString();
    }

    static string Ruta(GameObject g) => g.transform.parent == null ? g.name : Ruta(g.transform.parent.gameObject) + "/" + g.name;
}
