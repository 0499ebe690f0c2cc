using UnityEngine;

public class Canvas_Mision_OK : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {

	}

	// Update is called once per frame
	void Update ()
    {

	}
    /// <summary>
    /// Closes the mission panel and resumes time paused elsewhere.
    /// </summary>
    public void OnMouseDown()
    {
        Mundo_Juego.instance.CanvasMision.SetActive(false);
        Time.timeScale = 1;
    }
}
