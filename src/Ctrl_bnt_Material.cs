/*
 * Enlarges the materials store, mirroring the food-store button with the currencies swapped. The
 * first click quotes a price in food, and the second pays numnivmat*15 food, raises numnivmat up
 * to 10 and sets maxmat to 25 per level.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Ctrl_bnt_Material : MonoBehaviour {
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
			if (Mundo_Juego.instance.numnivmat<10)
			{
				// Only food is charged. Example: numnivmat 3 costs 45 food; numnivmat becomes 4
				// and maxmat 100.
				if (Mundo_Juego.instance.numfood>=(Mundo_Juego.instance.numnivmat*15))
				{
					Mundo_Juego.instance.numfood-=Mundo_Juego.instance.numnivmat*15;
					Mundo_Juego.instance.numnivmat++;
					// Derived from the level rather than incremented, so capacity stays at exactly
					// 25 per level.
					Mundo_Juego.instance.maxmat=Mundo_Juego.instance.numnivmat*25;
					Mundo_Juego.instance.CanvasHormi.transform.Find("TextNivMat").GetComponentInChildren<Text>().text=System.Convert.ToString(Mundo_Juego.instance.numnivmat);
					Mundo_Juego.instance.canvas_hormi_text(txt_almacen_aumentado(Simpant.instance.lenguaje));
				}
				else
				{
					Mundo_Juego.instance.canvas_hormi_text(txt_almacen_error(Simpant.instance.lenguaje,Mundo_Juego.instance.numanthill));		// INSUFICIENTES ALIMENTOS
				}
			}
			else
			{
				Mundo_Juego.instance.canvas_hormi_text(txt_max_level(Simpant.instance.lenguaje));	// MAXIMO NIVEL ALCANZADO
			}
			// Reset regardless of outcome, so every purchase attempt takes a fresh pair of clicks.
			pulsado=false;
		}
	}

	string txt_coste_level(byte idioma)
	{
		// Codes 0, 1 and 2 mean Catalan, Spanish and English; other codes yield an empty string.
		switch(idioma)
		{
			case 0:
			return "Requereix "+(Mundo_Juego.instance.numnivmat*15)+" aliments. Torna a Premer per activar";
			
			case 1:
			return "Requiere "+(Mundo_Juego.instance.numnivmat*15)+" alimentos. Vuelve a pulsar para activar";
			
			case 2:
			return (Mundo_Juego.instance.numnivmat*15)+" food is needed. Press again to activate";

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
			return "Magatzem de materials millorat. Ara disposes de mes espai";
			
			case 1:
			return "Almacen de materiales aumentado. Ahora dispones de mas espacio";
			
			case 2:
			return "Stuff stores improved. Now you have more space";

			default:
			return "";
		}
	}

	string txt_almacen_error(byte idioma, int nivel)
	{
		switch(idioma)
		{
			case 0:
			return "Error! necessites mes aliments (requereix "+(Mundo_Juego.instance.numnivmat*15)+" )";
			
			case 1:
			return "Error! necesitas mas alimentos (requiere "+(Mundo_Juego.instance.numnivmat*15)+" )";
			
			case 2:
			return "Error! more food is needed (needs "+(Mundo_Juego.instance.numnivmat*15)+" )";

			default:
			return "";
		}
	}
}
