/*
 * Patrols the object back and forth between two waypoints at a fixed speed, mirroring its sprite
 * at each end.
 */
using UnityEngine;

public class enemeMove : MonoBehaviour {

    public Transform pos1;
    public Transform pos2;

    private Transform pos;

    public float speed = 1f;
    bool faceRight = true;
	// Use this for initialization
	void Start () {
        // Detaching the waypoints keeps them fixed in the world instead of moving with the enemy.
        pos1.parent = null; pos2.parent = null;
        pos = pos1;
    }
	
	// Update is called once per frame
	void Update () {
        // MoveTowards never overshoots and lands exactly on the target, which lets the equality
        // checks below match.
        transform.position = Vector3.MoveTowards(transform.position, pos.position, Time.deltaTime * speed);
        if (transform.position == pos1.position)
        {
            pos = pos2;
            flip();
        }
        if (transform.position == pos2.position)
        {
            pos = pos1;
            flip();
        }
    }
    void flip()
    {
        faceRight = !faceRight;
        transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
    }
}
