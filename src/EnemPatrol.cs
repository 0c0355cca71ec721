/*
 * Walks a NavMeshAgent through the points array in order and loops back to the start, with the
 * same killZone reload and presenceZone audio triggers as the other enemy scripts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;


public class EnemPatrol : MonoBehaviour
{
    public GameObject player;
    public Transform[] points;
    public GameObject enemy;
    private NavMeshAgent agent;
    public float initSpeed = 15.0f;
    private int destPoint = 0;

    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        agent.autoBraking = true;

        GotoNextPoint();
    }

    void GotoNextPoint()
    {
        // An empty array leaves the agent without a destination; otherwise the index wraps, so
        // three points are visited 0, 1, 2, 0.
        if (points.Length == 0) return;

        agent.destination = points[destPoint].position;
        destPoint = (destPoint + 1) % points.Length;
    }

    void Update()
    {
        // Waits until the path has been computed and the agent is within 0.5 units of its target.
        if (agent.pathPending || !(agent.remainingDistance < 0.5f)) return;

        GotoNextPoint();
        // Speed is reset to initSpeed at every arrival.
        agent.speed = initSpeed;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "killZone")
        {
            SceneManager.LoadScene(0);
        }
        else if (other.name == "presenceZone")
        {
            GetComponent<AudioSource>().Play();
        }

    }
    private void OnTriggerExit(Collider other)
    {
        if (other.name == "presenceZone")
        {
            GetComponent<AudioSource>().Pause();
        }
    }
}
