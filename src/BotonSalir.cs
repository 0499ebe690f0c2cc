/*
 * Asks the application to quit when its object receives a mouse press.
 */
using UnityEngine;

public class BotonSalir : MonoBehaviour
{
    void OnMouseDown()
    {
        Application.Quit();
    }
}
