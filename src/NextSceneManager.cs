/*
 * Loads the scene named like the nextScene object when a collider named killZone enters this
 * trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NextSceneManager : MonoBehaviour
{

    public GameObject nextScene;

    private void OnTriggerEnter(Collider other)
    {
        if(other.name == "killZone")
        {
            SceneManager.LoadScene(nextScene.name);
        }
        
    }
}
