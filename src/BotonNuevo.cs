using UnityEngine;
using UnityEngine.SceneManagement;

public class BotonNuevo : MonoBehaviour
{
    /// <summary>
    /// The first tap only warns; a tap while the warning shows erases the progress and opens the
    /// level select.
    /// </summary>
    void OnMouseDown()
    {
        if (!MenuPrincipal.instance.aviso.activeSelf)
        {
            MenuPrincipal.instance.aviso.SetActive(true);
        }
        else
        {
            PlayerPrefs.SetInt("nivel", 0);
            SceneManager.LoadScene("mision");
        }
    }
}
