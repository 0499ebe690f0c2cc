using UnityEngine;
using UnityEngine.SceneManagement;

public class guireturnmenu : MonoBehaviour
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
    /// Unity calls this on click only if this object has a Collider.
    /// </summary>
    public void OnMouseDown()
    {
        // Scene "mision" must be listed in Build Settings or loading fails.
        SceneManager.LoadScene("mision");
    }
}
