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
            mainCam.transform.Translate(new Vector3(
                    0,
                    100,
                    0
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
