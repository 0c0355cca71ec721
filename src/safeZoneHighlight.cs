using UnityEngine;

/// <summary>
/// Switches the ground to the glowing material once the player first steps on it; it never switches
/// back.
/// </summary>
public class safeZoneHighlight : MonoBehaviour
{
    private MeshRenderer meshRender;
    public Material grass;
    public Material grass_lumine;
    // Start is called before the first frame update
    void Start()
    {
        meshRender = GetComponent<MeshRenderer>();
        meshRender.material = grass;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.name == "Player_2D")
        {
            meshRender.material = grass_lumine;
        }
    }
}
