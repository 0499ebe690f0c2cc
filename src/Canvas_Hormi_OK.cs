using UnityEngine;

public class Canvas_Hormi_OK : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Returns from the ant panel to the general canvas and resumes time.
    /// </summary>
    public void OnMouseDown()
    {
        Mundo_Juego.instance.CanvasHormi.SetActive(false);
        Mundo_Juego.instance.CanvasGeneral.SetActive(true);
        Time.timeScale = 1;
    }
}
