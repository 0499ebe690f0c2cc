/*
 * Upgrades how much each ant carries through a two-click button: the first click shows the price
 * on the colony panel, and the second tries the purchase and re-arms the button whatever the
 * outcome. A level costs cargo_level*15 food and as many materials, taken from the shared counters
 * in Mundo_Juego.instance. Upgrades stop once get_carga_hormiga() reaches 9. Messages come in
 * three languages chosen by Simpant.instance.lenguaje.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Ctrl_bnt_Antscargo : MonoBehaviour
{
	/// <summary>
	/// True between the price click and the confirming click.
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
			if (Mundo_Juego.instance.get_carga_hormiga()<9) {
				// Example: at cargo_level 3 both stocks must hold at least 45; after paying,
				// cargo_level becomes 4 and the next step costs 60.
				if (Mundo_Juego.instance.nummat>=(Mundo_Juego.instance.cargo_level*15) && Mundo_Juego.instance.numfood>=(Mundo_Juego.instance.cargo_level*15))
				{
					Mundo_Juego.instance.nummat-=Mundo_Juego.instance.cargo_level*15;
					Mundo_Juego.instance.numfood-=Mundo_Juego.instance.cargo_level*15;
					Mundo_Juego.instance.cargo_level++;
					Mundo_Juego.instance.carga_hormiga++;
					// The panel label is looked up by name and shows the new level.
					Mundo_Juego.instance.CanvasHormi.transform.Find("TextNivcargo").GetComponentInChildren<Text>().text=System.Convert.ToString(Mundo_Juego.instance.cargo_level);
					Mundo_Juego.instance.canvas_hormi_text(txt_carga_aumentada(Simpant.instance.lenguaje));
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
			pulsado=false;
		}
	}

	string txt_coste_level(byte idioma)
	{
		// Cases 0, 1 and 2 give Catalan, Spanish and English; any other language code yields an
		// empty string, as in every text helper here.
		switch(idioma)
		{
			case 0:
			return "Requereix " + Mundo_Juego.instance.cargo_level*15 + " aliments i " + Mundo_Juego.instance.cargo_level*15 + " materials";
			
			case 1:
			return "Requiere "+Mundo_Juego.instance.cargo_level*15+" alimentos y "+Mundo_Juego.instance.cargo_level*15+" materiales";
			
			case 2:
			return "Needs "+Mundo_Juego.instance.cargo_level*15+" of food and "+Mundo_Juego.instance.cargo_level*15+" materials";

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

	string txt_carga_aumentada(byte idioma)
	{
		switch(idioma)
		{
			case 0:
			return "Carrega de les formigues augmentada";
			
			case 1:
			return "Carga de las hormigas aumentada";
			
			case 2:
			return "The capacity of your ants has been improved";

			default:
			return "";
		}
	}

	string txt_velocidad_error(byte idioma)
	{
		switch(idioma)
		{
			case 0:
			return "Error! necessites mes aliments ("+Mundo_Juego.instance.cargo_level*15+") i materials ("+Mundo_Juego.instance.cargo_level*15+")";
			
			case 1:
			return "Error! necesitas mas alimentos ("+Mundo_Juego.instance.cargo_level*15+") i materiales ("+Mundo_Juego.instance.cargo_level*15+")";
			
			case 2:
			return "Error! more food ("+Mundo_Juego.instance.cargo_level*15+") and materials ("+Mundo_Juego.instance.cargo_level*15+") needed";

			default:
			return "";
		}
	}
}
