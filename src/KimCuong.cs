/*
 * A collectible diamond whose typeD sets its kind: 0 is blue, 1 is red, and 2 counts toward both.
 * At Start it registers its count with KCblueText.Instance. When an object with the right tag
 * touches it, it lowers that count, plays its sound and destroys itself.
 */
using UnityEngine;

public class KimCuong : MonoBehaviour
{
    public int typeD;

    public AudioSource audioDiamond;
    private bool taken;

    // Start is called before the first frame update
    void Start()
    {
        if (typeD == 0)
        {
            KCblueText.Instance.InitKc(0);
        }
        if (typeD == 1)
        {
            KCblueText.Instance.InitKc(1);
        }
        // Type 2 adds one to both the blue and the red count, so collecting it subtracts from both
        // to keep them balanced.
        if (typeD == 2)
        {
            KCblueText.Instance.InitKc(0);
            KCblueText.Instance.InitKc(1);

        }

    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Destroy happens at the end of the frame, so a second overlapping trigger in the same
        // step must not count this diamond again.
        if (taken)
        {
            return;
        }
        if (typeD == 0)
        {
            // Blue diamonds react only to objects tagged PlayerIce.
            if (other.gameObject.tag == "PlayerIce")
            {
                KCblueText.Instance.DestroyKimcuong(0);
                audioDiamond.Play();
                taken = true;
                Destroy(this.gameObject);

            }

        }
        if (typeD == 1)
        {
            // Red diamonds react only to objects tagged Player.
            if (other.gameObject.tag == "Player")
            {
                KCblueText.Instance.DestroyKimcuong(1);
                audioDiamond.Play();
                taken = true;
                Destroy(this.gameObject);

            }

        }
        if (typeD == 2)
        {
            if (other.gameObject.tag == "Player")
            {
                KCblueText.Instance.DestroyKimcuong(0);
                KCblueText.Instance.DestroyKimcuong(1);
                audioDiamond.Play();
                taken = true;
                Destroy(this.gameObject);

            }
            // Either tag collects a type 2 diamond; the order of the two decrements differs, but
            // the resulting counts are the same.
            if (other.gameObject.tag == "PlayerIce")
            {
                KCblueText.Instance.DestroyKimcuong(1);
                KCblueText.Instance.DestroyKimcuong(0);
                audioDiamond.Play();
                taken = true;
                Destroy(this.gameObject);

            }

        }




    }
}
