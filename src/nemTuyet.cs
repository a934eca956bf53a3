/*
 * Throws snowballs. Start spawns the snow prefab at snowBall1 as a child, and pNemTuyet releases
 * snowBall.SB and activates it. changAnim then pauses the Animator for five seconds before
 * spawning the next one.
 */
using UnityEngine;
using System.Collections;

public class nemTuyet : MonoBehaviour {

    public GameObject snow;
    public Transform snowBall1;
    private Animator anim;
    // Use this for initialization

    void Start () {
        anim = GetComponent<Animator>();
        GameObject snow2 = Instantiate(snow, snowBall1.position, snowBall1.rotation);
        snow2.transform.parent = gameObject.transform;
    }

    // Update is called once per frame
    void Update () {
	
	}

    void pNemTuyet()
    {
        // Enabling the component starts its Update movement, and clearing the parent lets it
        // travel independently of this thrower.
        snowBall.SB.enabled = true;
        snowBall.SB.GetComponent<CircleCollider2D>().enabled = true;
        snowBall.SB.transform.parent = null;
        StartCoroutine(changAnim());
    }

    IEnumerator changAnim()
    {
        anim.enabled = false;
        yield return new WaitForSeconds(5);
        anim.enabled = true;
       GameObject snow2=Instantiate(snow, snowBall1.position, snowBall1.rotation);
        snow2.transform.parent = gameObject.transform;
    }
}
