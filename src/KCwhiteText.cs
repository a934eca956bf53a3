/*
 * Tracks only the white diamond count (index 2) and shows it in two Text fields. Indices 0 and 1
 * are accepted but ignored. InitKc raises the count, DestroyKimcuong lowers it, and whiteOK is set
 * once it reaches zero. Awake stores the component in the static kcW.
 */
using UnityEngine;
using UnityEngine.UI;

public class KCwhiteText : MonoBehaviour
{
    public static KCwhiteText kcW;
    public bool whiteOK;

    public int kcWh;
    public Text textWhF;

    public Text textWhI;


    private void Awake()
    {
        kcW = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        whiteOK = false;

    }

    public void InitKc(int index)
    {
        switch (index)
        {
            case 0:
                break;
            case 1:
              break;
            case 2:
                kcWh++;
                textWhF.text = " " + kcWh;
                textWhI.text = " " + kcWh;
                break;
        }


    }
    public void DestroyKimcuong(int index)
    {
        switch (index)
        {
            case 0:

                break;
            case 1:

                break;
            case 2:

                kcWh--;
                textWhF.text = " " + kcWh;
                textWhI.text = " " + kcWh;

                break;
        }

        
   
        // This check runs for every index, including the ones that are ignored.
        if (kcWh == 0)
        {
            whiteOK = true;
        }
    }
}
