/*
 * Each click cycles the ant multiplier 1 → 2 → 3 → 1, saves it under "maxants" and shows the ant
 * count, which is six times the multiplier (6, 12, 18).
 */
using UnityEngine;
using UnityEngine.UI;

public class Canvas_Conf_MaxHormi : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnMouseDown()
    {
        // A value outside 1–3, such as 0, is left as it is but still saved and shown ("0").
        switch (Mundo_Juego.instance.mulmaxants)
        {
            case 1: Mundo_Juego.instance.mulmaxants += 1;break;
            case 2: Mundo_Juego.instance.mulmaxants += 1;break;
            case 3: Mundo_Juego.instance.mulmaxants = 1;break;
        }
		PlayerPrefs.SetInt("maxants", Mundo_Juego.instance.mulmaxants);
		gameObject.GetComponentInChildren<Text>().text = "" + (Mundo_Juego.instance.mulmaxants * 6);
    }
}
