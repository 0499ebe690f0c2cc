using UnityEngine;
using UnityEngine.SceneManagement;

public class BotonIng : MonoBehaviour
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
    /// Language code 2 is English; reloading "menu" makes its screens pick up the choice.
    /// </summary>
    void OnMouseDown()
    {
        Simpant.instance.lenguaje = 2;
        SceneManager.LoadScene("menu");
    }


}
