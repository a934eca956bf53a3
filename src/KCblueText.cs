/*
 * Keeps diamond counts for blue (index 0), red (1) and white (2), each shown in its own Text
 * field. Each diamond raises its colour's count through InitKc and lowers it through
 * DestroyKimcuong when picked up. When a count reaches zero, the matching OK flag is set. Awake
 * stores the component in the static Instance, so it is already set when diamonds call it from
 * their own Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class KCblueText : MonoBehaviour
{
    public static KCblueText Instance;
    public bool blueOK;
    public bool redOK;
    public bool whiteOK;
    public int kcBl;
    public int kcWh;
    public int kcRe;
    public Text textBl;
    public Text textWh;
    public Text textRe;

    public Image imaRed;
    public Image imaBlue;

    private void Awake()
    {
       Instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        // Start resets only the flags, not the counts, which the diamonds may already have raised.
        blueOK = false;
        redOK = false;
        whiteOK = false;

    }

    public void InitKc(int index)
    {
        switch (index)
        {
            case 0:
                kcBl++;
                textBl.text = " " + kcBl;

                break;
            case 1:
                kcRe++;
                textRe.text = " " + kcRe;
   
                break;
            case 2:
                kcWh++;
                textWh.text = " " + kcWh;
                
                break;
        }


    }
    public void DestroyKimcuong(int index)
    {
        switch (index)
        {
            case 0:
               
                kcBl--;
                textBl.text = " " + kcBl;

                // Blue and red pickups also add one to a tally kept in PlayerPrefs, but white
                // pickups do not.
                PlayerPrefs.SetInt("collectBLueDiamond", PlayerPrefs.GetInt("collectBLueDiamond") + 1);
                break;
            case 1:
                
                kcRe--;
                textRe.text = " " + kcRe;
                PlayerPrefs.SetInt("collectRedDiamond", PlayerPrefs.GetInt("collectRedDiamond") + 1);
                break;
            case 2:

                kcWh--;
                textWh.text = " " + kcWh;
       
                break;
        }

        // All three flags are checked on every call, whichever index was collected.
        if (kcBl == 0)
        {
            blueOK = true;
        }

        if (kcRe == 0)
        {
            redOK = true;
        }

        
        if (kcWh == 0)
        {
            whiteOK = true;
        }
    }
}
