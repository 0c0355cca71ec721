/*
 * Keeps a NavMeshAgent heading back to its spawn point until Space is released, then sends it,
 * faster, to where the player stood at that moment for a timed alert window. Trigger handling
 * matches the follower: killZone reloads scene 0, and presenceZone plays or pauses audio.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;

public class EnemListener : MonoBehaviour
{
    public GameObject player;
    private NavMeshAgent agent;
    public float initSpeed = 10.0f;
    private Vector3 startingPoint;
    private float delay = 2f;
    private float timer = 0f;
    private float speedInc = 10.0f;
    private bool alert = false;

    private void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        agent.autoBraking = true;
        agent.speed = initSpeed;
        startingPoint = transform.position;
    }

    private void Update()
    {
        if (Input.GetKeyUp(KeyCode.Space))
        {
            agent.destination = player.transform.position;
            // Speed only grows here: from 10 it becomes 20, then 30 over three barks.
            agent.speed = agent.speed + speedInc;
            alert = true;
            timer = 0f;
            // Each bark restarts the timer and doubles the window: from 2 s a bark gives 4 s, a
            // second bark within it gives 8 s, and expiry resets it to 2.
            delay = delay + delay;

        }
        if(!alert)
        {
            agent.destination = startingPoint;
        } else {
            timer += Time.deltaTime;
            if(timer > delay)
            {
                timer = 0f;
                delay = 2f;
                alert = false;
            }
        }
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
