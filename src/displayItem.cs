/*
 * A pickup that, when Player_2D enters its trigger, draws its image over the main camera's area
 * and plays its audio. Pressing Space while the image is shown destroys the pickup and decrements
 * the shared ItemManager.count.
 */
using UnityEngine;

public class displayItem : MonoBehaviour
{
    public Texture2D img;
    private Camera mCam;

    private bool isDisplay = false;

    // Start is called before the first frame update
    void Start()
    {
        mCam = GameObject.Find("Main Camera").GetComponent<Camera>();
    }

    void OnGUI()
    {
        if (isDisplay)
        {
            // ScaleToFit keeps the image's aspect ratio inside the camera's pixel rectangle.
            GUI.DrawTexture(mCam.pixelRect, img, ScaleMode.ScaleToFit, true);
        }
    }


    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Player_2D")
        {
            Debug.Log("Showing");
            isDisplay = true;
            gameObject.GetComponent<AudioSource>().Play();
        }
    }

    void Update()
    {
       
        if (Input.GetKeyDown("space")&&isDisplay)
        {
            isDisplay = false;
            Destroy(gameObject);
            ItemManager.count--;
        }
    }
}
