using UnityEngine;
using Billing;

/// <summary>
/// The purchase of ad removal, at the normal and at the sale price. Only a paid purchase saves
/// buyRemoveAds, which the menu and the remove-ads popup read.
/// </summary>
public class REMOVEads : MonoBehaviour
{
    public static REMOVEads reAds;

    void Awake()
    {
        reAds = this;
    }

    public void BuyRemoveAds()
    {
        buy("removeads");
    }

    public void BuyRemoveAdsSale()
    {
        buy("removeads_sale");
    }

    void buy(string product)
    {
        if (Store.Purchase(product))
        {
            PlayerPrefs.SetInt("buyRemoveAds", 1);
            PlayerPrefs.Save();
        }
    }
}
