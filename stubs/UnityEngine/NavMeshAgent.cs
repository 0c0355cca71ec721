// A plain stand-in for the Unity engine; it is not the engine.
namespace UnityEngine.AI;

/// <summary>
/// Walks its object toward the destination at its speed; the host moves it each frame, straight,
/// as there is no navigation mesh here. A path asked for is known from the next frame's move on.
/// </summary>
public class NavMeshAgent : Behaviour
{
    private Vector3? target;
    public float speed = 3.5f;
    public bool autoBraking;
    public bool pathPending { get; internal set; }
    internal bool waited;

    public Vector3 destination
    {
        get => target ?? transform.position;
        set => (target, pathPending) = (value, true);
    }

    public float remainingDistance => target.HasValue && !pathPending ? Vector3.Distance(transform.position, target.Value) : 0f;
}
