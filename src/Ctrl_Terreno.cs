using UnityEngine;

/// <summary>
/// Ground tap: sends the queen to the tapped point and shows the destination arrow there.
/// </summary>
public class Ctrl_Terreno : MonoBehaviour
{
    GameObject camara2d;
    GameObject camara3d;

    void Start()
    {
        camara2d = GameObject.Find("Camera2d");
        camara3d = GameObject.Find("Camera3d");
    }

    void OnMouseDown()
    {
        // Casts through whichever camera is enabled, trying the 2D camera first.
        Camera camara = camara2d.GetComponent<Camera>().enabled ? camara2d.GetComponent<Camera>() : camara3d.GetComponent<Camera>();
        RaycastHit hit;
        if (Physics.Raycast(camara.ScreenPointToRay(Input.mousePosition), out hit) && Control_Reina.instance != null)
        {
            Control_Reina.instance.targetPosition = hit.point;
            Mundo_Juego.instance.cursor.SetActive(true);
            Mundo_Juego.instance.cursor.transform.position = hit.point;
        }
    }
}
