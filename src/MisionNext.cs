/*
 * When this object is clicked, shows the "Loading" object and loads the scene named "fase" plus
 * the phase number held in Simpant.instance.fase. Start must run first so that the loading object
 * is cached for the click handler.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MisionNext : MonoBehaviour
{
GameObject nivel1;
GameObject nivel2;
GameObject nivel3;
GameObject nivel4;
GameObject nivel5;
GameObject nivel6;
GameObject nivel7;
GameObject nivel8;
GameObject objload;

    // Start is called before the first frame update
    void Start()
    {
        
        nivel1 = GameObject.Find("Level 1");
        nivel2 = GameObject.Find("Level 2");
        nivel3 = GameObject.Find("Level 3");
        nivel4 = GameObject.Find("Level 4");
        nivel5 = GameObject.Find("Level 5");
        nivel6 = GameObject.Find("Level 6");
        nivel7 = GameObject.Find("Level 7");
        nivel8 = GameObject.Find("Level 8");
        // GameObject.Find returns only active objects, so "Loading" has to be active when Start
        // runs or objload stays null.
        objload = GameObject.Find("Loading");
    }

    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// Unity calls this when this object's collider is clicked.
    /// </summary>
    void OnMouseDown(){  
        objload.SetActive(true);
        // For example, fase 3 loads "fase3". A value outside 1 to 8 matches no case, so the
        // loading object is shown but no scene loads.
        switch(Simpant.instance.fase)
        {            
            case 1: { SceneManager.LoadScene("fase1");
            break;
            }
           
            case 2: {SceneManager.LoadScene("fase2");
            break;
            }
          
            case 3: {SceneManager.LoadScene("fase3");
            break;
            }
           
            case 4: {SceneManager.LoadScene("fase4");
            break;
            }
            
            case 5: {SceneManager.LoadScene("fase5");
            break;
            }
           
            case 6: {SceneManager.LoadScene("fase6");
            break;
            }
        
            case 7: {SceneManager.LoadScene("fase7");
            break;
            }
            
            case 8: {SceneManager.LoadScene("fase8");
            break;
            }


        }
    }
}
