using UnityEngine;
using UnityEngine.SceneManagement;

public class BotonCat : MonoBehaviour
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
    /// Language code 0 is Catalan; reloading "menu" makes its screens pick up the choice.
    /// </summary>
    void OnMouseDown()
    {
        Simpant.instance.lenguaje = 0;
        SceneManager.LoadScene("menu");
    }


}
