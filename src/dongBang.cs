/*
 * Once Freeze(true) is called, shows the snow object and widens it by 0.02 on x each frame until
 * it reaches snowScaleMax, then deactivates this object.
 */
using UnityEngine;

public class dongBang : MonoBehaviour
{
    public GameObject snow;
    public float snowScaleMax;
    private bool dongbang;

    // Start is called before the first frame update
    void Start()
    {
        dongbang = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (dongbang)
        {
            snow.SetActive(true);
            snow.transform.localScale += new Vector3(0.02f, 0, 0);
            if (snow.transform.localScale.x >= snowScaleMax)
            {
                // Clamps any overshoot: with x at 0.99 and a maximum of 1, one step gives 1.01,
                // which is reset to 1.
                snow.transform.localScale = new Vector3(snowScaleMax, snow.transform.localScale.y, snow.transform.localScale.z);
                dongbang = false;
                gameObject.SetActive(false);
            }
        }

    }
    public void Freeze(bool b)
    {
        dongbang = b;
    }
}
