/*
 * Sells stamina for gold and grants one free stamina point at most once per three-minute cooldown.
 * The cooldown start is a UTC timestamp in the "freestamina" pref. Start rebuilds the end time
 * from it, FixedUpdate counts down to that end and shows the remaining time, and stamina(3) claims
 * the point and restarts the timer. The free flag is true while a cooldown runs.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;


public class buyStamina : MonoBehaviour
{

    public Text textFree;
    public GameObject popGold;

    private System.TimeSpan cooldown;
    private System.TimeSpan timeLeft;
    private System.DateTime timeFree;
    private bool free;
    void Start()
    {
        cooldown = new System.TimeSpan(0, 0, 3, 0);
        if (PlayerPrefs.HasKey("freestamina"))
        {
            // A saved timestamp always starts a countdown, even one that expired long ago.
            // FixedUpdate then clears it on its first step.
            free = true;
            // The time is written with DateTime.ToString and read back with Convert.ToDateTime,
            // both in the invariant culture, so a change of device language keeps one date format.
            System.DateTime time = System.Convert.ToDateTime(PlayerPrefs.GetString("freestamina"), CultureInfo.InvariantCulture);
            timeFree = time.Add(cooldown);


        }
        else
        {
            // On first run the current time is stored but free stays false, so the point can be
            // claimed at once.
            PlayerPrefs.SetString("freestamina", System.DateTime.UtcNow.ToString(CultureInfo.InvariantCulture));
            PlayerPrefs.Save();
            if (PlayerPrefs.GetInt("stamina") >= 30)
            {
                textFree.text = "FULL" + " " + "STAMINA";
            }
            else
            {
                textFree.text = "FREE";

            }
        }

    }
    private void FixedUpdate()
    {
        if (PlayerPrefs.GetInt("stamina") >= 30)
        {
            textFree.text = "FULL" + " " + "STAMINA";
        }
        else
        if (free == true)
        {
                // The label shows timeLeft before it is recomputed, so it lags one step and reads
                // 00 : 00 on the first step. Example: after a claim at time T, the label shows 01
                // : 30 at T + 90 s.
                textFree.text = timeLeft.Minutes.ToString("00") + " : " + timeLeft.Seconds.ToString("00");
                timeLeft = timeFree.Subtract(System.DateTime.UtcNow);
                if (timeLeft.TotalSeconds <= 0)
                {
                    timeLeft = System.TimeSpan.Zero;
                    free = false;
                    textFree.text = "FREE";
                }
            
        }

    }
    /// <summary>
    /// Index 0 to 2 trade 400, 2000 or 4000 gold for 3, 15 or 30 stamina, with no cap at 30: 29 +
    /// 30 gives 59. These branches do not call PlayerPrefs.Save. Index 3 is the free claim.
    /// </summary>
    public void stamina(int index)
    {
        
        if (index == 0)
        {
            if (PlayerPrefs.GetInt("gold") >= 400)
            {
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 400);
                PlayerPrefs.SetInt("stamina", PlayerPrefs.GetInt("stamina") + 3);
                PlayerPrefs.SetInt("buyStamina", PlayerPrefs.GetInt("buyStamina") + 1);
            }
            else
            {
                popGold.SetActive(true);
            }
        }
        if (index == 1)
        {
            if (PlayerPrefs.GetInt("gold") >= 2000)
            {
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 2000);
                PlayerPrefs.SetInt("stamina", PlayerPrefs.GetInt("stamina") + 15);
                PlayerPrefs.SetInt("buyStamina", PlayerPrefs.GetInt("buyStamina") + 1);
            }
            else
            {
                popGold.SetActive(true);
            }
        }
        if (index == 2)
        {
            if (PlayerPrefs.GetInt("gold") >= 4000)
            {
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 4000);
                PlayerPrefs.SetInt("stamina", PlayerPrefs.GetInt("stamina") + 30);
                PlayerPrefs.SetInt("buyStamina", PlayerPrefs.GetInt("buyStamina") + 1);
            }
            else
            {
                popGold.SetActive(true);
            }
        }
        if (index == 3)
        {
            // Claims only when no cooldown runs. The new timestamp is saved so the cooldown
            // survives a restart.
            if (free == false)
            {
                PlayerPrefs.SetInt("stamina", PlayerPrefs.GetInt("stamina") + 1);
                PlayerPrefs.SetString("freestamina", System.DateTime.UtcNow.ToString(CultureInfo.InvariantCulture));
                PlayerPrefs.Save();
                System.DateTime time = System.Convert.ToDateTime(PlayerPrefs.GetString("freestamina"), CultureInfo.InvariantCulture);
                timeFree = time.Add(cooldown);
                free = true;
               
            }
        }
    }
    public void xGold()
    {
        popGold.SetActive(false);
    }
}
