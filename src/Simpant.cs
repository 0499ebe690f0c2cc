using UnityEngine;

/// <summary>
/// Game state kept across scene loads: language, chosen phase, sound and connection.
/// </summary>
public class Simpant : MonoBehaviour
{
    public static Simpant instance;
    public byte lenguaje = 2; // 0 catalan, 1 espanol, 2 ingles
    public int fase;          // fase elegida 1..8
    public bool sonido;
    public bool internet;

    void Awake()
    {
        // The first instance wins and survives every scene load, as Anuncios does.
        if (instance == null) { instance = this; DontDestroyOnLoad(this.gameObject); }
        else Destroy(this);
        // Canvas_Conf_Son saves 0 or 1; a missing key means sound on.
        sonido = PlayerPrefs.GetInt("sonido", 1) != 0;
        internet = Application.internetReachability != NetworkReachability.NotReachable;
    }

    // Kept current so Mundo_Juego can leave the level when the connection drops.
    void Update()
    {
        internet = Application.internetReachability != NetworkReachability.NotReachable;
    }
}
