/*
 * Reloads the scene at build index 0 when this object's trigger meets a collider named killZone,
 * and plays its AudioSource while inside one named presenceZone, pausing it on exit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;


public class EnemFollower : MonoBehaviour
{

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
