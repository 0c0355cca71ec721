/*
 * At start, hides its sprite if ItemManager.count shows items remaining, otherwise draws img over
 * the camera after 16 seconds. In both cases it then sets the count to 5.
 */
using UnityEngine;

public class end : MonoBehaviour
{
    private bool isPhoto = false;
    private Camera mCam;
   
    public Texture2D img;

    // Start is called before the first frame update
    void Start()
    {
        mCam = GameObject.Find("Main Camera").GetComponent<Camera>();

        if(ItemManager.count > 0)
        {
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        else
        {
            Invoke("show", 16f);
        }
        
        ItemManager.count = 5;
    }

    void show()
    {
        isPhoto = true;
    }

    void OnGUI()
    {
        if (isPhoto)
        {
            GUI.DrawTexture(mCam.pixelRect, img, ScaleMode.ScaleToFit, true);
        }
    }
}
