/*
 * Copies the inspector value KC into the static counter kc at Start, then shows it on the attached
 * Text each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class KCRedText : MonoBehaviour
{
    public static bool redOK;
    public int KC;
    public static int kc;
    private Text text;
    // Start is called before the first frame update
    void Start()
    {
        redOK = false;
        text = GetComponent<Text>();
        kc = KC;
    }
    private void Update()
    {
        text.text = ": " + kc;
        // Once redOK is set, only a later Start clears it again.
        if (kc == 0)
        {
            redOK = true;
        }
    }
}
