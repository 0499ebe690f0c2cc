using UnityEngine;
using UnityEngine.SceneManagement;

public class Canvas_Opcion_Siguiente : MonoBehaviour
{
    /// <summary>
    /// Next level: moves on one phase and loads its scene.
    /// </summary>
    public void OnMouseDown()
    {
        Simpant.instance.fase++;
        SceneManager.LoadScene("fase" + Simpant.instance.fase);
    }
}
