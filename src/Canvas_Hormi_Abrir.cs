using UnityEngine;

public class Canvas_Hormi_Abrir : MonoBehaviour
{
    /// <summary>
    /// Opens the ant panel from the anthill icon and pauses time; Canvas_Hormi_OK undoes both.
    /// </summary>
    public void OnMouseDown()
    {
        Mundo_Juego.instance.CanvasHormi.SetActive(true);
        Mundo_Juego.instance.CanvasGeneral.SetActive(false);
        Time.timeScale = 0;
    }
}
