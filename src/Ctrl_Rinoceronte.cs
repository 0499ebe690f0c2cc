/*
 * Wanders an animated creature over the active terrain. A two-state loop picks a random nearby
 * point, faces it and walks toward it at half a unit per second, choosing again once the rounded x
 * and z match. Every frame the target is clamped inside the terrain and the creature is kept 0.5
 * above the ground.
 */
using System;
using UnityEngine;

public class Ctrl_Rinoceronte : MonoBehaviour
{
	public Vector3 targetPosition;
	int vel_rino = 1;
	int st_rino;
	Vector3 dest2;
	static float distmin = 4;               // Para crear destinos

	// Use this for initialization
	void Start()
	{
		GetComponent<Animation>().Play("camina");
		GetComponent<Animation>()["camina"].speed = 1.0f;
		st_rino = 1;
	}

	// Update is called once per frame
	void Update()
	{
		switch (st_rino)
		{
			case 1:
				destino_aleatorio(distmin);
				st_rino = 2;
				mirar();
				break;
			case 2:
				// Rounding makes arrival lenient: 3.4 and 2.6 both round to 3, so the walk ends
				// within about a unit of the target.
				if (Mathf.Round(transform.position.x) == Mathf.Round(targetPosition.x) && Mathf.Round(transform.position.z) == Mathf.Round(targetPosition.z))
				{
					st_rino = 1;
				}
				break;
		}

		control_margenes();
		control_altura();

		transform.position = Vector3.MoveTowards(transform.position, targetPosition, vel_rino * Time.deltaTime / 2);
	}

	void destino_aleatorio(float rango)
	{
		// With rango 4 and x at 10, the new x lies in [6, 14]; the target's y is left untouched.
		dest2.x = UnityEngine.Random.Range(transform.position.x - rango, transform.position.x + rango);
		dest2.z = UnityEngine.Random.Range(transform.position.z - rango, transform.position.z + rango);
		targetPosition.x = dest2.x;
		targetPosition.z = dest2.z;
	}

	void mirar()
	{
		transform.LookAt(targetPosition);
	}

	void control_margenes()
	{
		// Head to left
		if (targetPosition.x < 0)
		{
			targetPosition.x = 0;
			// Resetting the state makes the next frame choose a fresh destination from the current
			// position.
			st_rino = 1;
		}
		// Head to right
		if (targetPosition.x > Terrain.activeTerrain.terrainData.size.x)
		{
			targetPosition.x = Terrain.activeTerrain.terrainData.size.x;
			st_rino = 1;
		}
		// Head to bottom
		if (targetPosition.z < 0)
		{
			targetPosition.z = 0;
			st_rino = 1;
		}
		// Head to top
		if (targetPosition.z > Terrain.activeTerrain.terrainData.size.z)
		{
			targetPosition.z = Terrain.activeTerrain.terrainData.size.z;
			st_rino = 1;
		}
	}

	void control_altura()
	{
		// Terrain height
		transform.position = new Vector3(transform.position.x, Terrain.activeTerrain.SampleHeight(transform.position) + 0.5f, transform.position.z);
	}

}
