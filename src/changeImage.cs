/*
 * Mirrors InputManager.fire each frame into this image's sprite and the boy or girl avatar, and
 * spawns EffectStar once at the matching player each time the flag switches.
 */
using UnityEngine;
using UnityEngine.UI;

public class changeImage : MonoBehaviour {
    private Image myImage;

    public Image ima1;
    public Image ima2;
    public GameObject avaBoy;
    public GameObject avaGirl;
    public GameObject EffectStar;
    public GameObject Pfire;
    public GameObject Pwater;
    /// <summary>
    /// fire and water act as one-shot latches: spawning on one side disarms it and re-arms the
    /// other, so a held state spawns only once.
    /// </summary>
    bool fire;
    bool water;

	// Use this for initialization
	void Start () {
        myImage = GetComponent<Image>();
        // Tagged lookups replace any inspector values; both players must exist for the spawn to
        // read a transform.
        Pfire = GameObject.FindWithTag("Player");
        Pwater = GameObject.FindWithTag("PlayerIce");
        // Both latches start armed, so the first frame spawns one effect on whichever side is
        // active.
        fire = true;
        water = true;

    }
	
	// Update is called once per frame
	void Update () {

        if (InputManager.fire )
        {
            myImage.sprite = ima1.sprite;
            avaBoy.SetActive(true);
            avaGirl.SetActive(false);
            if (EffectStar != null)
            {
                if (fire)
                {
                    Instantiate(EffectStar, Pfire.transform.position, Pfire.transform.rotation);
                    fire = false;
                    water = true;
                }

            }

        }
        if (InputManager.fire == false)
        {
            myImage.sprite = ima2.sprite;
            avaBoy.SetActive(false);
            avaGirl.SetActive(true);
            if (EffectStar != null)
            {
                if (water)
                {
                    Instantiate(EffectStar, Pwater.transform.position, Pwater.transform.rotation);
                    water = false;
                    fire = true;
                }

               
             }
        }


    }
}
