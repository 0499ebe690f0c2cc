using UnityEngine;

public class MisionBack : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	/// <summary>
	/// Clicking this object returns to the scene named "menu", which must be in the build.
	/// </summary>
	void OnMouseDown()
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene("menu");
	}
}
