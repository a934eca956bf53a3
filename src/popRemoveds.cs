/*
 * Drives the remove-ads popup. Start hides it when the buyRemoveAds pref is 1, then shows the sale
 * or the regular offer panel depending on ConstantSdk.RemoveAdsSale or
 * InputManager.manager.isSale. The purchase buttons forward to REMOVEads.reAds and close the
 * popup, as do Escape and btnX.
 */
using UnityEngine;

public class popRemoveds : MonoBehaviour {

    public GameObject pop;
    public GameObject popRemove;
    public GameObject popRemoveSale;
	// Use this for initialization
	void Start () {
        if (PlayerPrefs.GetInt("buyRemoveAds") == 1)
        {
            pop.SetActive(false);
        }

        if (ConstantSdk.RemoveAdsSale || InputManager.manager.isSale)
        {
            popRemove.SetActive(false);
            popRemoveSale.SetActive(true);
        }
        else
        {
            popRemove.SetActive(true);
            popRemoveSale.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pop.SetActive(false);
        }
	}
    public void BuyRemoveAds()
    {
        REMOVEads.reAds.BuyRemoveAds();
        // The popup closes right after the purchase is requested, without waiting for its result.
        pop.SetActive(false);

    }
    public void BuyRemoveAdsSale()
    {
        REMOVEads.reAds.BuyRemoveAdsSale();
        pop.SetActive(false);

    }
    public void btnX()
    {
        pop.SetActive(false);
    }
}
