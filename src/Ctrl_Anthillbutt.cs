/*
 * Handles a click on the anthill-founding button. It rejects the spot if the queen stands within
 * distmin of any object tagged "comida" or "material", flashing red exclusion markers over every
 * such resource and printing a localized warning. Otherwise it removes the queen and this button
 * and raises the anthill to level 1. Positions come from the queen held by Mundo_Juego.instance,
 * and resources are re-collected by tag on every click.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ctrl_Anthillbutt : MonoBehaviour
{
	/// <summary>
	/// Exclusion radius in world units; it is both the proximity threshold and half the width of
	/// each red marker.
	/// </summary>
	private float distmin = 8;
	GameObject[] comidas;
	GameObject[] materiales;
	GameObject comida;
	GameObject material;
	float distancia;

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	void OnMouseDown()
	{
		comidas = GameObject.FindGameObjectsWithTag("comida");
		materiales = GameObject.FindGameObjectsWithTag("material");

		// Comprueba la distancia a cualquier recurso
		distancia = Mathf.Infinity;
		// The search keeps the last measured distance and stops at the first resource closer than
		// distmin; with no food objects distancia stays at Infinity, so the material loop runs.
		foreach (GameObject g in comidas)
		{
			distancia = Vector3.Distance(Mundo_Juego.instance.oQueen.transform.position, g.transform.position);
			if (distancia < distmin)
				break;
		}
		if (distancia > distmin)
		{
			foreach (GameObject g in materiales)
			{
				distancia = Vector3.Distance(Mundo_Juego.instance.oQueen.transform.position, g.transform.position);
				if (distancia < distmin)
					break;
			}
		}

		// Example: the queen 5 units from a material with no food nearby gives 5 < 8, so the spot
		// is rejected.
		if (distancia < distmin)
		{
			mensaje_cercania_recursos();	// __________________ Pinta Mensaje de error
			foreach (GameObject g in comidas)
			{
				GameObject comida = Instantiate(Mundo_Juego.instance.oExclusion, Mundo_Juego.instance.oExclusion.transform.position, Mundo_Juego.instance.oExclusion.transform.rotation) as GameObject;
				comida.SetActive(true);
				comida.transform.position = g.transform.position;
				// Each marker is 16 x 8 x 16, a footprint covering the exclusion zone, and it
				// removes itself two seconds later.
				comida.transform.localScale = new Vector3(distmin * 2, 8, distmin * 2);
				Destroy(comida, 2.0f);	// __________________ Pinta y destruye parpadeo rojo
			}
			foreach (GameObject g in materiales)
			{
				GameObject material = Instantiate(Mundo_Juego.instance.oExclusion, Mundo_Juego.instance.oExclusion.transform.position, Mundo_Juego.instance.oExclusion.transform.rotation) as GameObject;
				material.SetActive(true);
				material.transform.position = g.transform.position;
				material.transform.localScale = new Vector3(distmin * 2, 8, distmin * 2);
				Destroy(material, 2.0f);	// __________________ Pinta y destruye parpadeo rojo
			}
		}

		else // Ningun recurso a menos de distmin
		{
			empieza_hormiguero();
		}
	}

	void mensaje_cercania_recursos()
	{
		// Language 0, 1 and 2 choose Catalan, Spanish and English; any other value shows no
		// message.
		if (Simpant.instance.lenguaje == 0)
			Mundo_Juego.instance.Mensaje("Lloc incorrecte!...Recursos massa a prop!", 1);

		if (Simpant.instance.lenguaje == 1)
			Mundo_Juego.instance.Mensaje("Lugar incorrecto!...Recursos demasiado cerca!", 1);

		if (Simpant.instance.lenguaje == 2)
			Mundo_Juego.instance.Mensaje("Wrong place!...Too near to resources!", 1);
	}

	void empieza_hormiguero()
	{
		// Hiding first makes the queen vanish at once, since Destroy only takes effect at the end
		// of the frame.
		Mundo_Juego.instance.oQueen.SetActive(false);						// Hide Queen
		Destroy(Mundo_Juego.instance.oQueen);								// Destroy Queen
		Destroy(this.gameObject);                                           // Destroy botton
		Mundo_Juego.instance.ajusta_nivel_hormi(1);							// Activa visualizacion Hormiguero 1
	}
}
