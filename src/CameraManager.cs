using UnityEngine;

/// <summary>
/// Trigger that moves the main camera when the object named Player enters.
/// </summary>
public class CameraManager : MonoBehaviour
{
    public GameObject mainCam;
    private BoxCollider easyCP;
    // Start is called before the first frame update
    void Start()
    {
        easyCP = GetComponent<BoxCollider>();
    }

    // Update is called once per frame
    void Update()
    {
       
    }


    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Player")
        {
            // Translate moves by this vector, so the current local coordinates are added to the
            // position, not assigned.
            mainCam.transform.Translate(new Vector3(
                    mainCam.transform.localPosition.x,
                    mainCam.transform.localPosition.y + 100,
                    mainCam.transform.localPosition.z
                ));
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "Player")
        {
            // After the player leaves, the collider turns solid and cannot fire again.
            easyCP.isTrigger = false;
        }
    }
}
