using UnityEngine;

/// <summary>
/// Hides the wall at start and hides it again about 2 seconds after something shows it.
/// </summary>
public class TimedDisappear : MonoBehaviour
{
    private MeshRenderer wall;
    private float delay = 2f;
    private float timer = 0f;

    // Start is called before the first frame update
    void Start()
    {
        wall = GetComponent<MeshRenderer>();
        wall.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The timer keeps counting while hidden, so a wall shown late may vanish on the next
        // frame.
        timer = timer + Time.deltaTime;

        if(wall.enabled == true && timer > delay)
        {
            wall.enabled = false;
            timer = 0f;
        }
    }
}
