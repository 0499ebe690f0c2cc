using UnityEngine;
using UnityEngine.SceneManagement;

public class BotonJugar : MonoBehaviour
{
    /// <summary>
    /// The free version needs a connection; without one the notice shows instead of the level select.
    /// </summary>
    void OnMouseDown()
    {
        if (Simpant.instance.internet) SceneManager.LoadScene("mision");
        else MenuPrincipal.instance.intads.SetActive(true);
    }
}
