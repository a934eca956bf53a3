/*
 * Keeps the last woken controller in SC and shows detailCombo2 when asked.
 */
using UnityEngine;

public class shopController : MonoBehaviour
{
    public static shopController SC;
    public GameObject detailCombo2;

    void Awake()
    {
        SC = this;
    }

    public void btn_detailCombo2()
    {
        detailCombo2.SetActive(true);
    }
}
