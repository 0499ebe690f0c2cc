using UnityEngine;

public class Canvas_Opcion_Seguir : MonoBehaviour
{
    /// <summary>
    /// Continue playing: closes the options panel and resumes the time frozen by the passed level.
    /// </summary>
    public void OnMouseDown()
    {
        Mundo_Juego.instance.CanvasOpcion.SetActive(false);
        Time.timeScale = 1;
    }
}
