/*
 * Enlarges the food store with a two-click button: the first click shows the price, and the second
 * pays in materials and raises numnivfood, up to level 10. Store capacity maxfood is derived from
 * the level, and all values live on Mundo_Juego.instance.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Ctrl_bnt_Comida : MonoBehaviour {
	bool pulsado;

	// Use this for initialization
	void Start () {
		pulsado=false;
	}

	// Update is called once per frame
	void Update()
	{
		
	}

	public void OnMouseDown(){

		if(pulsado==false){
			// Mensaje a mostrar en el panel
			Mundo_Juego.instance.canvas_hormi_text(txt_coste_level(Simpant.instance.lenguaje));
			pulsado=true;
		}
		else{	// ya se ha pulsado todo se sube el nivel
			if (Mundo_Juego.instance.numnivfood<10)
			{
				// Only materials are charged. Example: numnivfood 4 costs 60 materials; the level
				// becomes 5 and maxfood 125.
				if (Mundo_Juego.instance.nummat>=(Mundo_Juego.instance.numnivfood*15))
				{
					Mundo_Juego.instance.nummat-=Mundo_Juego.instance.numnivfood*15;
					Mundo_Juego.instance.numnivfood++;
					// Capacity is recomputed from the level rather than added to, so it always
					// equals 25 per level.
					Mundo_Juego.instance.maxfood=Mundo_Juego.instance.numnivfood*25;
					Mundo_Juego.instance.CanvasHormi.transform.Find("TextNivFood").GetComponentInChildren<Text>().text=System.Convert.ToString(Mundo_Juego.instance.numnivfood);
					Mundo_Juego.instance.canvas_hormi_text(txt_almacen_aumentado(Simpant.instance.lenguaje));
					}
				else
				{
					Mundo_Juego.instance.canvas_hormi_text(txt_almacen_error(Simpant.instance.lenguaje,Mundo_Juego.instance.numanthill));		// INSUFICIENTES MATERIALES
				}
			}
			else
			{
				Mundo_Juego.instance.canvas_hormi_text(txt_max_level(Simpant.instance.lenguaje));	// MAXIMO NIVEL ALCANZADO
			}
			// Cleared after both success and failure, returning the button to price-display mode.
			pulsado=false;
		}
	}

	string txt_coste_level(byte idioma)
	{
		// Codes 0, 1 and 2 select Catalan, Spanish and English; anything else returns an empty
		// string.
		switch(idioma)
		{
			case 0:
			return "Requereix "+(Mundo_Juego.instance.numnivfood*15)+" materials. Torna a Premer per activar";
			
			case 1:
			return "Requiere "+(Mundo_Juego.instance.numnivfood*15)+" materiales. Vuelve a pulsar para activar";
			
			case 2:
			return (Mundo_Juego.instance.numnivfood*15)+" material is needed. Press again to activar";

			default:
			return "";
		}
	}

	string txt_max_level(byte idioma)
	{
		switch(idioma)
		{
			case 0:
			return "Nivell maxim assolit";
			
			case 1:
			return "Has alcanzado el nivel maximo";
			
			case 2:
			return "Already at maximun level";

			default:
			return "";
		}
	}

	string txt_almacen_aumentado(byte idioma)
	{
		switch(idioma)
		{
			case 0:
			return "Magatzem d'aliments millorat. Ara disposes de mes espai";
			
			case 1:
			return "Almacen de comida aumentado. Ahora dispones de mas espacio";
			
			case 2:
			return "Food stores improved. Now you have more space";

			default:
			return "";
		}
	}

	string txt_almacen_error(byte idioma, int nivel)
	{
		switch(idioma)
		{
			case 0:
			return "Error! necessites mes material (requereix "+(Mundo_Juego.instance.numnivfood*15)+" )";
			
			case 1:
			return "Error! necesitas mas material (requiere "+(Mundo_Juego.instance.numnivfood*15)+" )";
			
			case 2:
			return "Error! more material is needed (needs "+(Mundo_Juego.instance.numnivfood*15)+" )";

			default:
			return "";
		}
	}
}
