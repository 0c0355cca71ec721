/*
 * While Player_2D is inside the trigger, releasing Space sets the animator state from
 * ItemManager.count, 2 when no items remain and 1 otherwise, then after three seconds starts a
 * fade and loads scene 0. Entering also fires the main camera's Zoom trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ending : MonoBehaviour
{

    private bool isPlayerInside = false;
    private Animator ani;
    private Animator camAni;
    private int barkCount = 0;

    public Texture2D fadeTexture;

    private bool isFade = false;
    private float fadeSpeed = 0.2f;
    private int drawDepth = -1000;
    private float alpha = 1.0f;
    private int fadeDir = -1;


    void Start()
    {
        ani = gameObject.GetComponent<Animator>();
        camAni = GameObject.Find("Main Camera").GetComponent<Animator>();
        ani.SetInteger("state", 0);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Player_2D")
        {
            isPlayerInside = true;
            camAni.SetTrigger("Zoom");
        }
    }


    private void OnTriggerExit(Collider other)
    {
        if (other.name == "Player_2D")
            isPlayerInside = false;
    }

    void Update()
    {
        if (isPlayerInside && Input.GetKeyUp("space"))
        {
            // At most zero, so extra decrements still count as all found.
            if (ItemManager.count <= 0)
            {
                ani.SetInteger("state", 2);
            }
            else
            {
                ani.SetInteger("state", 1);
            }

            Invoke("startFade", 3f);
        }
    }

    void OnGUI()
    {
        if (isFade)
        {
            // With fadeDir -1 and fadeSpeed 0.2, alpha drops from 1 by 0.2 per second and is
            // clamped to 0..1, so after 2 s it is 0.6.
            alpha += fadeDir * fadeSpeed * Time.deltaTime;
            alpha = Mathf.Clamp01(alpha);
            GUI.color = new Color(0, 0, 0, alpha);
            // A depth of -1000 draws this overlay on top of GUI drawn at higher depths.
            GUI.depth = drawDepth;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);
        }
    }

    void startFade()
    {
        isFade = true;
        SceneManager.LoadScene(0);
    }
}
