using UnityEngine;

/// <summary>
/// Moves the dog from axis input at 12 units per second, sets the facing animation, and barks on
/// Space, 1 or 2.
/// </summary>
public class PlayerManager : MonoBehaviour
{
    private float movingSpeed;
    private float vertical;
    private float horizontal;
    private Animator dogAni;
    public ParticleSystem particleSys;
    private AudioSource bark;

    // Start is called before the first frame update
    void Start()
    {
        movingSpeed = 12;
        dogAni = GetComponent<Animator>();
        bark = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        vertical = Input.GetAxis("Vertical") * movingSpeed;
        horizontal = Input.GetAxis("Horizontal") * movingSpeed;

        //up[0] - left[1] - down[2] - right[3]
        //if this object is moving, which axis it is moving along has to be determined first
        //after checking the which direction our object is going, we set the current state to 0/1/2/3 to play the corresponding direction it's going
        if (vertical == 0 && horizontal == 0)
        {
            // 5 is the idle state, outside the direction codes 0 to 3.
            dogAni.SetInteger("dogDir", 5);
        }

        else if (Mathf.Abs(vertical)>Mathf.Abs(horizontal))
        {
            if (vertical > 0)
            {//vertical > 0
                dogAni.SetInteger("dogDir", 0);
            }
            else
            {//vertical < 0

                dogAni.SetInteger("dogDir", 2);
            }
        }
        else if (Mathf.Abs(vertical) < Mathf.Abs(horizontal)) {
            if (horizontal > 0)
            {//horizontal > 0
                dogAni.SetInteger("dogDir", 3);
            }
            else
            {//horizontal < 0
                dogAni.SetInteger("dogDir", 1);
            }
        }
        
        // Scaled after the direction check so the animation sees speed, not per-frame distance.
        vertical *= Time.deltaTime;
        horizontal *= Time.deltaTime;

        // Moves on local X and Y, so up/down is the Y axis in this top-down view.
        transform.Translate(0, vertical, 0);
        transform.Translate(horizontal, 0, 0);

        if (Input.GetKeyUp(KeyCode.Space))
        {
            // Only Space alerts the listener enemies; keys 1 and 2 change only the bark's colour.
            particleSys.startColor = new Color32(0, 255, 65, 255);
            particleSys.Play();
            bark.Play();
        }
        if (Input.GetKeyUp(KeyCode.Alpha1))
        {
            particleSys.startColor = new Color32(255, 0, 0, 255);
            particleSys.Play();
            bark.Play();
        }
        if (Input.GetKeyUp(KeyCode.Alpha2))
        {
            particleSys.startColor = new Color32(54, 152, 255, 255);
            particleSys.Play();
            bark.Play();
        }
    }
}
