/*
 * Raises ant walking speed through the same two-click pattern as the other colony buttons: first a
 * price message, then on the next click the purchase and a reset of the click state. Each level
 * costs speed_level*15 food and the same in materials, and it adds 0.1 to vel_hormiga. All of
 * these values are held in Mundo_Juego.instance.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Ctrl_bnt_Antspeed : MonoBehaviour
{
	/// <summary>
	/// Remembers that the price has been shown, so the next click buys.
	/// </summary>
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
			// The cap is on the speed value, not the level count: upgrades are offered only while
			// vel_hormiga is below 2.5, each adding 0.1.
			if (Mundo_Juego.instance.vel_hormiga<2.5) {
				// Example: speed_level 2 needs 30 food and 30 materials; after paying, speed_level
				// is 3 and vel_hormiga has grown by 0.1.
				if (Mundo_Juego.instance.nummat>=(Mundo_Juego.instance.speed_level*15) && Mundo_Juego.instance.numfood>=(Mundo_Juego.instance.speed_level*15))
				{
					Mundo_Juego.instance.nummat-=Mundo_Juego.instance.speed_level*15;
					Mundo_Juego.instance.numfood-=Mundo_Juego.instance.speed_level*15;
					Mundo_Juego.instance.speed_level++;
					Mundo_Juego.instance.vel_hormiga+=0.1f;
					Mundo_Juego.instance.CanvasHormi.transform.Find("TextNivspeed").GetComponentInChildren<Text>().text=System.Convert.ToString(Mundo_Juego.instance.speed_level);
					Mundo_Juego.instance.canvas_hormi_text(txt_velocidad_aumentada(Simpant.instance.lenguaje));
				}
				else
				{
					Mundo_Juego.instance.canvas_hormi_text(txt_velocidad_error(Simpant.instance.lenguaje));		// INSUFICIENTES MATERIALES
				}
			}
			else
			{
				Mundo_Juego.instance.canvas_hormi_text(txt_max_level(Simpant.instance.lenguaje));	// MAXIMO NIVEL ALCANZADO
			}
			// Reset on every outcome, so retrying after a refused purchase also takes two more
			// clicks.
			pulsado=false;
		}
	}

	string txt_coste_level(byte idioma)
	{
		// Language codes 0, 1 and 2 map to Catalan, Spanish and English; other codes give an empty
		// string.
		switch(idioma)
		{
			case 0:
			return "Requereix "+Mundo_Juego.instance.speed_level*15+" aliments i "+Mundo_Juego.instance.speed_level*15+" materials";
			
			case 1:
			return "Requiere "+Mundo_Juego.instance.speed_level*15+" alimentos i "+Mundo_Juego.instance.speed_level*15+" materiales";
			
			case 2:
			return "Needs "+Mundo_Juego.instance.speed_level*15+" of food and "+Mundo_Juego.instance.speed_level*15+" materials";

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

	string txt_velocidad_aumentada(byte idioma)
	{
		switch(idioma)
		{
			case 0:
			return "Velocitat de les formigues augmentada";
			
			case 1:
			return "Velocidad de las hormigas aumentada";
			
			case 2:
			return "The speed of your ants has been improved";

			default:
			return "";
		}
	}

	string txt_velocidad_error(byte idioma)
	{
		switch(idioma)
		{
			case 0:
			return "Error! necessites mes aliments ("+Mundo_Juego.instance.speed_level*15+") i materials ("+Mundo_Juego.instance.speed_level*15+")";
			
			case 1:
			return "Error! necesitas mas alimentos ("+Mundo_Juego.instance.speed_level*15+") i materiales ("+Mundo_Juego.instance.speed_level*15+")";
			
			case 2:
			return "Error! more food ("+Mundo_Juego.instance.speed_level*15+") and materials ("+Mundo_Juego.instance.speed_level*15+") needed";

			default:
			return "";
		}
	}
}
