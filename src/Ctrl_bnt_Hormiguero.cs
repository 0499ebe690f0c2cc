/*
 * Upgrades the anthill level through a two-click button. The first click quotes the price. The
 * second checks resources and, if they are enough, asks Mundo_Juego.instance to move to the next
 * level. The level stops at 5.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Ctrl_bnt_Hormiguero : MonoBehaviour
{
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
			if (Mundo_Juego.instance.numanthill<5) {
				// The food cost is fixed at 50 while the material cost grows with the level: at
				// numanthill 2 the check needs 100 materials and 50 food.
				if (Mundo_Juego.instance.nummat>=(50*Mundo_Juego.instance.numanthill) && Mundo_Juego.instance.numfood>=50)
				{
					// This class subtracts nothing itself; the whole level change is handed to
					// ajusta_nivel_hormi.
					Mundo_Juego.instance.ajusta_nivel_hormi(Mundo_Juego.instance.numanthill+1);
					// Runs after the level change, so the label shows whatever numanthill holds
					// now.
					Mundo_Juego.instance.CanvasHormi.transform.Find("TextNivHormi").GetComponentInChildren<Text>().text=System.Convert.ToString(Mundo_Juego.instance.numanthill);
					Mundo_Juego.instance.canvas_hormi_text(txt_hormiguero_aumentado(Simpant.instance.lenguaje));
				}
				else
				{
					Mundo_Juego.instance.canvas_hormi_text(txt_hormiguero_error(Simpant.instance.lenguaje,Mundo_Juego.instance.numanthill));		// INSUFICIENTES MATERIALES
				}
			}
			else
			{
				Mundo_Juego.instance.canvas_hormi_text(txt_max_level(Simpant.instance.lenguaje));	// MAXIMO NIVEL ALCANZADO
			}
			// Cleared on every outcome, so the next click shows the price again.
			pulsado=false;
		}
	}

	string txt_coste_level(byte idioma)
	{
		// Codes 0, 1 and 2 select Catalan, Spanish and English; other codes return an empty
		// string.
		switch(idioma)
		{
			case 0:
			return "Requereix 50 de menjar i "+(50*Mundo_Juego.instance.numanthill)+" materials. Torna a Premer per activar";
			
			case 1:
			return "Requiere 50 de comida y "+(50*Mundo_Juego.instance.numanthill)+" materiales. Vuelve a pulsar para activar";
			
			case 2:
			return "50 of food and "+(50*Mundo_Juego.instance.numanthill)+" materials are needed. Press again to activate";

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

	string txt_hormiguero_aumentado(byte idioma)
	{
		switch(idioma)
		{
			case 0:
			return "Formiguer millorat. Ara disposes de mes formigues";
			
			case 1:
			return "Hormiguero aumentado. Ahora dispones de mas hormigas";
			
			case 2:
			return "Anthill improved. Now you have more ants";

			default:
			return "";
		}
	}

	string txt_hormiguero_error(byte idioma, int nivel)
	{
		switch(idioma)
		{
			case 0:
			return "Error! necessites 50 de menjar i "+(50*Mundo_Juego.instance.numanthill)+" materials";
			
			case 1:
			return "Error! necesitas 50 de comida y "+(50*Mundo_Juego.instance.numanthill)+" materiales";
			
			case 2:
			return "Error! 50 of food and "+(50*Mundo_Juego.instance.numanthill)+" is needed";

			default:
			return "";
		}
	}
}
