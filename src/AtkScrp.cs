/*
 * Clicking this object marks as attacked each enemy tagged "enemigo" named "aranya", "gusano" or
 * "avispa" whose atkintf flag is set. For each such enemy it sets ataque, clears atkintf and
 * replaces the enemy's icoatk marker with a clone of the clicked object, placed at the enemy. It
 * then closes both attack panels through Mundo_Juego. poner_hormigas_ataque puts every "hormiga"
 * into status 4 with no load and hides its carried items.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class AtkScrp : MonoBehaviour
{
	// Start is called before the first frame update
	void Start()
	{
		
	}
	/// <summary>
	/// These static arrays are refilled from a tag search each time they are used, so they hold no
	/// state between clicks.
	/// </summary>
	private static GameObject[] hormigas;
	private static GameObject[] enemigos;
	// Update is called once per frame
	void Update()
	{
		
	}
	void OnMouseDown()
	{
		enemigos = GameObject.FindGameObjectsWithTag("enemigo");
		foreach (GameObject o in enemigos)
		{
			// Names must match exactly, so a clone named like "aranya(Clone)" is skipped.
			if(o.name == "aranya")
			{
				if (o.GetComponent<Control_Aranya>().atkintf)
				{
					o.GetComponent<Control_Aranya>().ataque = true;
					o.GetComponent<Control_Aranya>().atkintf = false;
					// The old marker is destroyed first, so each enemy keeps at most one.
					if (o.GetComponent<Control_Aranya>().icoatk != null)
					{
						Destroy(o.GetComponent<Control_Aranya>().icoatk);
					}
					// The marker is a copy of this clicked object, with the clicker's rotation, at
					// the enemy's position.
					o.GetComponent<Control_Aranya>().icoatk = Instantiate(gameObject,o.transform.position,transform.rotation);
					// x and z become 0.05 and y comes from the enemy; the gusano branch takes y
					// from the clicked object instead.
					o.GetComponent<Control_Aranya>().icoatk.transform.localScale = new Vector3(0.05f,o.transform.localScale.y,0.05f);
					o.GetComponent<Control_Aranya>().icoatk.SetActive(true);
				}
			}
			if (o.name == "gusano")
			{
				if (o.GetComponent<Control_Gusano>().atkintf)
				{
					o.GetComponent<Control_Gusano>().ataque = true;
					o.GetComponent<Control_Gusano>().atkintf = false;
					if (o.GetComponent<Control_Gusano>().icoatk != null)
					{
						Destroy(o.GetComponent<Control_Gusano>().icoatk);
					}
					o.GetComponent<Control_Gusano>().icoatk = Instantiate(gameObject, o.transform.position, transform.rotation);
					o.GetComponent<Control_Gusano>().icoatk.transform.localScale = new Vector3(0.05f, gameObject.transform.localScale.y, 0.05f);
					o.GetComponent<Control_Gusano>().icoatk.SetActive(true);
				}
			}
			if (o.name == "avispa")
			{
				if (o.GetComponent<Control_Avispa>().atkintf)
				{
					o.GetComponent<Control_Avispa>().ataque = true;
					o.GetComponent<Control_Avispa>().atkintf = false;
					if (o.GetComponent<Control_Avispa>().icoatk != null)
					{
						Destroy(o.GetComponent<Control_Avispa>().icoatk);
					}
					o.GetComponent<Control_Avispa>().icoatk = Instantiate(gameObject, o.transform.position, transform.rotation);
					o.GetComponent<Control_Avispa>().icoatk.transform.localScale = new Vector3(0.05f, o.transform.localScale.y, 0.05f);
					o.GetComponent<Control_Avispa>().icoatk.SetActive(true);
				}
			}
		}
		// Both panels close even when no enemy was marked.
		Mundo_Juego.instance.set_panel_atk(false);
		Mundo_Juego.instance.set_panel_noatk(false);
	}
	private void poner_hormigas_ataque()
	{
		hormigas = GameObject.FindGameObjectsWithTag("hormiga");
		foreach (GameObject o in hormigas)
		{
			o.GetComponent<Control_Hormiga>().status = 4;
			o.GetComponent<Control_Hormiga>().carga = 0;
			// Find looks only at direct children named "bolita" and "ladrillo"; they are hidden
			// because carga is now 0.
			o.transform.Find("bolita").GetComponent<Renderer>().gameObject.SetActive(false);
			o.transform.Find("ladrillo").GetComponent<Renderer>().gameObject.SetActive(false);
		}
	}
}
