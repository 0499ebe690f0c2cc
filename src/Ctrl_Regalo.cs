using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The gift earned by watching the ad: a tap unlocks the next level and repaints the level select.
/// </summary>
public class Ctrl_Regalo : MonoBehaviour
{
    void OnMouseDown()
    {
        Ctr_Level nivel = GameObject.Find("Level 1").GetComponent<Ctr_Level>();
        nivel.trucar_nivel(nivel.nivel_actual + 1);
        SceneManager.LoadScene("mision");
    }
}
