/*
 * A thrown snowball that stays disabled, with its collider off, until a thrower enables it. It
 * then moves along x at index units per second and destroys itself on touching anything not tagged
 * Ground.
 */
using UnityEngine;

public class snowBall : MonoBehaviour {
    public static snowBall SB;
    public float index;
    void Awake()
    {
        SB = this;
    }
    // Use this for initialization
    void Start () {

        enabled = false;
        gameObject.GetComponent<CircleCollider2D>().enabled = false;
    }
	
	// Update is called once per frame
	void Update () {
        transform.position += new Vector3(index, 0, 0) * Time.deltaTime;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag != "Ground")
        {
            Debug.Log(1);
            Destroy(gameObject);
        }
    }
}
