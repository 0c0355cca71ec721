// A plain stand-in for the Unity engine, so that the game's scripts run here; it is not the engine.
namespace UnityEngine.AI;

/// <summary>
/// Walks its object toward the destination at its speed; the host moves it each frame, straight,
/// as there is no navigation mesh here.
/// </summary>
public class NavMeshAgent : Behaviour
{
    private Vector3? target;
    public float speed = 3.5f;
    public bool autoBraking;

    public Vector3 destination
    {
        get => target ?? transform.position;
        set => target = value;
    }

    public float remainingDistance => target.HasValue ? Vector3.Distance(transform.position, target.Value) : 0f;
}
