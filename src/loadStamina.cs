/*
 * Each frame copies stamina, gold and skiplevel from PlayerPrefs into the UI texts, clamping
 * stored stamina to zero first. Awake publishes the instance as the static Instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class loadStamina : MonoBehaviour {
    public static loadStamina Instance;
    public Text textStamina;
    public Text textGold;
    
    public Text textGoldbonus;
    public Text textStaminabonus;
    public Text textItemSkip;
    public GameObject effectStamina;
    void Awake()
    {
        Instance = this;
    }
    void Update()
    {
        if (PlayerPrefs.GetInt("stamina")<= 0)
        {
            PlayerPrefs.SetInt("stamina", 0);
            PlayerPrefs.Save();
        }
        textStamina.text = PlayerPrefs.GetInt("stamina") + "/30";
        textGold.text = "" + PlayerPrefs.GetInt("gold");
        // textItemSkip is optional and is left untouched when it is not assigned.
        if (textItemSkip != null)
        {
            textItemSkip.text = "" + PlayerPrefs.GetInt("skiplevel");
        }

    }
}
