using UnityEngine;

public class phanLuc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Sets vertical velocity to 3 on entry and on every stay frame, so bodies inside rise
    /// steadily; each collider needs a Rigidbody2D.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        other.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 3f);
    }
    void OnTriggerStay2D(Collider2D other)
    {
        other.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 3f);
    }
}
