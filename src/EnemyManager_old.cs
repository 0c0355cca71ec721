/*
 * Patrols the points array with a NavMeshAgent until alerted, either by Space being released,
 * which sends it faster to the player's position, or by entering a presenceZone. An alert lasts
 * until the timer passes delay, then patrol resumes. A killZone moves the player back to the start
 * transform instead of reloading the scene.
 */
using UnityEngine;
using UnityEngine.AI;

public class EnemyManager_old : MonoBehaviour
{
    public GameObject player;
    public GameObject enemy;
    public Transform[] points;
    private NavMeshAgent agent;
    private int destPoint = 0;
    public float initSpeed = 15.0f;
    public bool alert = false;
    private float delay = 2f;
    private float timer = 0f;
    private float speedInc = 10f;
    public AudioClip[] footstepClips;
    private AudioSource footsteps;

    public Transform start;


    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        GotoNextPoint();
    }

    void GotoNextPoint()
    {
        if (points.Length == 0) return;

        agent.destination = points[destPoint].position;
        destPoint = (destPoint + 1) % points.Length;
    }

    void LookAround()
    {
        Vector3 fv = transform.TransformDirection(Vector3.forward);

        if (Physics.Raycast(enemy.transform.position, fv, 10))
        {
        }

    }

    void repeatAudio()
    {

    }

    void ChasePlayer()
    {
        alert = false;
        timer = 0f;
    }

    void Update()
    {
        if (alert == true)
        {
            // Each alert lasts about 2 s; ChasePlayer then clears the flag and the timer, so the
            // next frame patrols again.
            timer = timer + Time.deltaTime;
            if (timer > delay)
            {
                ChasePlayer();
            }
        }
        else
        {
            if (!agent.pathPending && agent.remainingDistance < 0.5f)
            {
                GotoNextPoint();
                agent.speed = initSpeed;
            }
            else
            {
                if (enemy.name == "Enemy-Patrol" && points.Length > 0)
                {
                    // Re-targets the point just set, since destPoint has already advanced: with
                    // three points and destPoint 2, (2 + 3 - 1) % 3 gives 1. Adding Length keeps
                    // it non-negative when destPoint is 0, giving point 2.
                    agent.destination = points[(destPoint + points.Length - 1) % points.Length].position;
                }
            }
        }

        // Runs after the patrol branch, so in the same frame a bark's destination replaces the one
        // set above.
        if (Input.GetKeyUp(KeyCode.Space))
        {
            agent.destination = player.transform.position;
            agent.speed = agent.speed + speedInc;
            alert = true;
            timer = 0f;
        }




    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "killZone")
        {
            // Teleports the player rather than reloading the scene.
            player.transform.position = start.position;
        }
        else if (other.name == "chaseZone")
        {

            return;

        }
        else if (other.name == "presenceZone")
        {
            alert = true;
        }

    }

    private void OnTriggerExit(Collider other)
    {
        if (other.name == "chaseZone")
        {


        }
        else if (other.name == "presenceZone")
        {

            alert = false;


        }
    }
}
