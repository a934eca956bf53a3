using UnityEngine;

/// <summary>
/// The chain lifts while len is true; dauxich stops it while its tip touches a stop.
/// </summary>
public class xich : MonoBehaviour
{
    public static bool len;
    public float speed = 1f;

    void Start()
    {
        len = true;
    }

    void Update()
    {
        if (len)
        {
            transform.position += new Vector3(0, speed, 0) * Time.deltaTime;
        }
    }
}
