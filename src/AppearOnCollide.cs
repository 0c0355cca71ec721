/*
 * When particles hit an object, enables that object's mesh renderer if it is on layer 12, or its
 * light if on layer 11.
 */
using UnityEngine;

public class AppearOnCollide : MonoBehaviour
{

    void OnParticleCollision(GameObject other)
    {
        if(other.layer == 12)
        {
            BoxCollider box = other.GetComponent<BoxCollider>();
            box.GetComponent<MeshRenderer>().enabled = true;
        }

        if(other.layer == 11)
        {
            Light light = other.GetComponent<Light>();
            light.enabled = true;
        }

    }

}
