/*
 * Opens a door only while both players stand in its trigger. OnTriggerStay2D sets openVaF for
 * "Player" when KCblueText.Instance.redOK holds, and openVaI for "PlayerIce" when blueOK holds.
 * OnTriggerExit2D clears them, and Update mirrors their conjunction into the static openVa.
 */
using UnityEngine;

public class openDoorVa : MonoBehaviour {
    public static openDoorVa Instance;
    public bool openVaF;
    public bool openVaI;
    public static bool openVa;
    public GameObject heartEffect;
    public Transform pos1;
    public GameObject VaDoor;
    /// <summary>
    /// Starts true in Awake, so the heart effect spawns only the first time both flags hold.
    /// </summary>
    private bool win;
    void Awake()
    {
        openVa = false;
        openVaF = false;
        openVaI = false;
        win = true;
    }
    void Update()
    {
        if (openVaF && openVaI)
        {
            openVa = true;
            if (win)
            {
                Instantiate(heartEffect, pos1.position, pos1.rotation);
                win = false;
            }

        }
        else
        {
            openVa = false;
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player" && KCblueText.Instance.redOK == true)
        {
            openVaF = true;
        }
        if (other.gameObject.tag == "PlayerIce" && KCblueText.Instance.blueOK == true)
        {
            openVaI = true;
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            openVaF = false;
        }
        if (other.gameObject.tag == "PlayerIce")
        {
            openVaI = false;
        }
    }
}
