/*
 * Toggles sound on or off. It stores the choice in Simpant.instance.sonido and saves it as 1 or 0
 * under "sonido". It also switches the active terrain's AudioListener and plays or stops its
 * AudioSource. Start only sets the On/Off label from the current flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class Canvas_Conf_Son : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
		if (Simpant.instance.sonido)
		{
			gameObject.GetComponentInChildren<Text>().text = "On";

		}
		if (!Simpant.instance.sonido)
		{
			gameObject.GetComponentInChildren<Text>().text = "Off";
		}
    }

    // Update is called once per frame
    void Update()
    {
		
    }
	
	public void OnMouseDown()
	{	
		if(Simpant.instance.sonido)
		{
			Simpant.instance.sonido = false;
			gameObject.GetComponentInChildren<Text>().text = "Off";
			PlayerPrefs.SetInt("sonido", 0);
			// Turning off the terrain's listener mutes everything heard through it, and Stop halts
			// the terrain's own clip.
			Terrain.activeTerrain.GetComponent<AudioListener>().enabled = false;
			Terrain.activeTerrain.GetComponent<AudioSource>().Stop();
		}
		else
		{
			Simpant.instance.sonido = true;
			gameObject.GetComponentInChildren<Text>().text = "On";
			PlayerPrefs.SetInt("sonido", 1);
			Terrain.activeTerrain.GetComponent<AudioListener>().enabled = true;
			Terrain.activeTerrain.GetComponent<AudioSource>().Play();
		}
	}
}
