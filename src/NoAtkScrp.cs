using UnityEngine;

/// <summary>
/// Clicking this icon closes both attack panels without ordering any attack.
/// </summary>
public class NoAtkScrp : MonoBehaviour
{
	void OnMouseDown()
	{
		Mundo_Juego.instance.set_panel_atk(false);
		Mundo_Juego.instance.set_panel_noatk(false);
	}
}
