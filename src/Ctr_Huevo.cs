using UnityEngine;

// controla el huevo de aranya

public class Ctr_Huevo : MonoBehaviour
{
    float timer;
    int secs;
    // Use this for initialization
    void Start()
    {
        secs = Random.Range(10,40);
    }

    // Update is called once per frame
    void Update()
    {
        // An egg still parented to something never hatches; the timer only runs once it is free.
        if (transform.parent == null) // si no es hija de nadie podra nacer
        {
            timer += 1f * Time.deltaTime;
            // pasados secs segundos generara un nuevo aranya si no hay mas de maxarac
            if (timer>=secs && Mundo_Juego.instance.get_numarac() < Mundo_Juego.instance.get_maxarac())
            {
                Quaternion rot = gameObject.transform.rotation;
                rot.x = rot.y = rot.z = 0;
                GameObject copy = Instantiate<GameObject>(Mundo_Juego.instance.get_arac());
                copy.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);
                // The hatchling starts at half size, with edad set to 1.
                copy.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                copy.name = "aranya"; // lo renombra a su nombre original
                copy.SetActive(true);
                copy.GetComponent<Control_Aranya>().edad = 1;
                // The shared count goes up here so that other eggs hatching in the same frame see
                // the new total.
                Mundo_Juego.instance.add_numarac(1);
                // destruye el huevo
                Destroy(gameObject);
            }
        }

    }
}
