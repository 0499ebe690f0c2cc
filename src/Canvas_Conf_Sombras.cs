/*
 * Each click steps Unity's quality level 1 → 3 → 4 → 5 → 1. It then relabels the button in the
 * current language and saves the new level under "graficos". Configuracion uses the same labels
 * when it loads the saved level.
 */
using UnityEngine;
using UnityEngine.UI;

public class Canvas_Conf_Sombras : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnMouseDown()
    {
        // Levels not listed (0, 2, or above 5) stay unchanged, so a click at level 2 changes
        // nothing.
        switch (QualitySettings.GetQualityLevel())
        {
            // The true argument also applies the costly changes, such as antialiasing.
            case 1: QualitySettings.SetQualityLevel(3, true); break;
            case 3: QualitySettings.SetQualityLevel(4, true); break;
            case 4: QualitySettings.SetQualityLevel(5, true); break;
            case 5: QualitySettings.SetQualityLevel(1, true); break;
        }
        Ajusta_texto();
        // This runs after the switch, so the level saved is the new one.
        PlayerPrefs.SetInt("graficos", QualitySettings.GetQualityLevel());
    }
    private void Ajusta_texto()
    {
        // 0 is Catalan, 1 Spanish and 2 English; any other value leaves the text unchanged.
        byte lenguaje = Simpant.instance.lenguaje;
        switch (lenguaje)
        {
            case 0://Catalan
                switch (QualitySettings.GetQualityLevel())
                {
                    // Level 2 has no label, so the text shown before stays.
                    case 2: break;
                    case 1: gameObject.GetComponentInChildren<Text>().text = "Baix"; break;
                    case 3: gameObject.GetComponentInChildren<Text>().text = "Normal"; break;
                    case 4: gameObject.GetComponentInChildren<Text>().text = "Alt"; break;
                    case 5: gameObject.GetComponentInChildren<Text>().text = "Ultra"; break;
                }
                break;
            case 1://Espanol

                switch (QualitySettings.GetQualityLevel())
                {
                    case 2: break;
                    case 1: gameObject.GetComponentInChildren<Text>().text = "Bajo"; break;
                    case 3: gameObject.GetComponentInChildren<Text>().text = "Normal"; break;
                    case 4: gameObject.GetComponentInChildren<Text>().text = "Alto"; break;
                    case 5: gameObject.GetComponentInChildren<Text>().text = "Ultra"; break;
                }
                break;
            case 2://Ingles
                switch (QualitySettings.GetQualityLevel())
                {
                    case 2: break;
                    case 1: gameObject.GetComponentInChildren<Text>().text = "Low"; break;
                    case 3: gameObject.GetComponentInChildren<Text>().text = "Normal"; break;
                    case 4: gameObject.GetComponentInChildren<Text>().text = "High"; break;
                    case 5: gameObject.GetComponentInChildren<Text>().text = "Ultra"; break;
                }
                break;
        }
    }
}
