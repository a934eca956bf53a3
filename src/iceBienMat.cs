/*
 * Plays a vanish animation on this block while a player touches it; bienMat pauses the animator
 * for seven seconds, then clears the flag and resumes it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iceBienMat : MonoBehaviour {

    Animator anim;
	// Use this for initialization
	void Start () {
        anim = GetComponent<Animator>();

    }

    void pBienMat()
    {
        StartCoroutine(bienMat());
    }

    void OnCollisionStay2D(Collision2D other)
    {
        if(other.gameObject.tag == "Player" || other.gameObject.tag =="PlayerIce")
        {
            anim.enabled = true;
            anim.SetBool("isBienMat", true);
        }

    }

    IEnumerator bienMat()
    {
        // Disabling the animator holds the current pose during the wait; player contact in that
        // time enables it again.
        anim.enabled = false;
        yield return new WaitForSeconds(7);
        anim.SetBool("isBienMat",false);
        anim.enabled = true;
        
    }
}
