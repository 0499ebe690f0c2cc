using UnityEngine;
using UnityEngine.SceneManagement;

public class BotonEsp : MonoBehaviour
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
    /// Language code 1 is Spanish; reloading "menu" makes its screens pick up the choice.
    /// </summary>
    void OnMouseDown()
    {
        Simpant.instance.lenguaje = 1;
        SceneManager.LoadScene("menu");
    }


}
