/*
 * Destroys this object when anything enters its trigger while the linked enemy's TriggerEF reports
 * fall.
 */
using UnityEngine;

public class enemyFall : MonoBehaviour {
    public GameObject enemy;
	void OnTriggerEnter2D (Collider2D other) {
	    if(other.gameObject.tag != null)
        {
            if (enemy.GetComponent<TriggerEF>().fall)
            { Destroy(this.gameObject); }
            
        }
	}
	
	
}
