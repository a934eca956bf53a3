/*
 * Clears the static flag xich.len while this object touches anything tagged "pos", and sets it
 * again on leaving.
 */
using UnityEngine;

public class dauxich : MonoBehaviour
{

    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "pos")
            xich.len = false;
    }

    private void OnCollisionExit2D(Collision2D other)
    {
        if (other.gameObject.tag == "pos")
            xich.len = true;
    }
}
