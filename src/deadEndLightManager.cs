using UnityEngine;

/// <summary>
/// Forces full intensity on the light once it is enabled.
/// </summary>
public class deadEndLightManager : MonoBehaviour
{

    public Light deLight;

    // Update is called once per frame
    void Update()
    {
        if(deLight.enabled == true )
        {
            deLight.intensity = 1 ;
        }
    }
}
