using UnityEngine;

public class AdsVideoReward : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Needs a collider on this object, since OnMouseDown only fires for colliders or GUI elements.
    /// </summary>
    void OnMouseDown()
    {
		Anuncios.instance.ShowRewardedAd();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
