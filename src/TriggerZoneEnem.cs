/*
 * Steers a separate enemy's NavMeshAgent toward the player on every physics step while a
 * Player-tagged collider stays in this trigger, and sends it back to the enemy's recorded start
 * position when any collider leaves.
 */
using UnityEngine;
using UnityEngine.AI;

public class TriggerZoneEnem : MonoBehaviour
{
    public float initSpeed = 6.0f;
    public GameObject enemy;
    public GameObject player;
    private NavMeshAgent agent;
    private Vector3 startingPoint;

    // Start is called before the first frame update
    void Start()
    {
        agent = enemy.GetComponent<NavMeshAgent>();
        agent.autoBraking = true;
        agent.speed = initSpeed;
        startingPoint = enemy.transform.position;
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player")
        {
            agent.destination = player.transform.position;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        agent.destination = startingPoint;
    }
}
