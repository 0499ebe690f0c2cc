/*
 * Switches between the cameras named "Camera2d" and "Camera3d". The button's own label holds the
 * state: "2D" becomes "3D" with the 3D camera on, and any other label goes to 2D.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChCam : MonoBehaviour
{
	private GameObject camara2d;
	private GameObject camara3d;
    // Use this for initialization
    void Start()
    {
		// Both lookups run once in Start, so the cameras must be active in the scene at that
		// point.
		camara2d= GameObject.Find("Camera2d");
		camara3d= GameObject.Find("Camera3d");
    }

    // Update is called once per frame
    void Update()
    {

    }
	
	public void OnMouseDown()
	{
		if (gameObject.GetComponentInChildren<Text>().text == "2D")
		{
			gameObject.GetComponentInChildren<Text>().text = "3D";

			camara2d.GetComponent<Camera>().enabled = false;
			camara3d.GetComponent<Camera>().enabled = true;
		}
		else
		{
			gameObject.GetComponentInChildren<Text>().text = "2D";

			camara3d.GetComponent<Camera>().enabled = false;
			camara2d.GetComponent<Camera>().enabled = true;
		}
	}
}
