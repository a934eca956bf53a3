using UnityEngine;

/// <summary>
/// The enemy's trigger: a character touching it sets fall, which enemyFall reads.
/// </summary>
public class TriggerEF : MonoBehaviour
{
    public bool fall;

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player" || other.gameObject.tag == "PlayerIce")
        {
            fall = true;
        }
    }
}
