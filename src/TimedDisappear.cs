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
        // Counts only while the wall is shown, so each showing lasts about 2 seconds.
        if (wall.enabled == true)
        {
            timer = timer + Time.deltaTime;
        }

        if(wall.enabled == true && timer > delay)
        {
            wall.enabled = false;
            timer = 0f;
        }
    }
}
