/*
 * Moves the object back and forth between two points at speed units per second when pos1 is set.
 * Otherwise it spins the object z degrees about its Z axis every frame.
 */
using UnityEngine;

public class aroundMe : MonoBehaviour
{
    public int z;
    public Transform pos1;
    public Transform pos2;
    Transform pos;
    public float speed = 1f;
    // Use this for initialization
    void Start()
    {
        if (pos1 != null)
        {
            // Detaching keeps both targets fixed in the world while this object moves.
            pos1.parent = null;
            pos2.parent = null;
            pos = pos1;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (pos1 != null)
        {
            transform.position = Vector3.MoveTowards(transform.position, pos.position, Time.deltaTime * speed);
            if (transform.position == pos1.position)
            {
                pos = pos2;
            }
            if (transform.position == pos2.position)
            {
                pos = pos1;
            }
        }
        else
        {
            transform.Rotate(0, 0, z);
        }
    }
}
