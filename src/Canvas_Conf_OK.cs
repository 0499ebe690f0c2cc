using UnityEngine;

public class Canvas_Conf_OK : MonoBehaviour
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
    /// Closes the settings panel and resumes time, which Configuracion paused.
    /// </summary>
    public void OnMouseDown()
    {
        Mundo_Juego.instance.CanvasConf.SetActive(false);
        Time.timeScale = 1;
    }
}
