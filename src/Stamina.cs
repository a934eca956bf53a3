/*
 * Keeps a stamina count in PlayerPrefs, capped at 30, that grows by one point per interval, both
 * live and for time spent away. Start credits the offline time from the saved "lasttime" key, then
 * FixedUpdate adds live points through addstamina against an in-memory due time. checkPoint and
 * resetPoint show or reset the reward boxes that dailyMission opens, reached through the static
 * Instance.
 */
using System.Globalization;
using UnityEngine;

public class Stamina : MonoBehaviour
{
    public static Stamina Instance;
    /// <summary>
    /// One stamina point per three minutes; the offline catch-up in Start divides by the same
    /// interval.
    /// </summary>
    System.TimeSpan duration = new System.TimeSpan(0, 0, 3, 0);

    public GameObject popOutStamina;
    public GameObject popDaily;
    public GameObject popBuyStamina;
    public GameObject[] box;
    /// <summary>
    /// Moment the next live point is due; set one interval ahead in Start and again after each
    /// gain.
    /// </summary>
    System.DateTime lasttime;

    void Awake()
    {
        Instance = this;
    }
	// Use this for initialization
	void Start () {
        lasttime = System.DateTime.UtcNow.Add(duration);
        // Above the cap no catch-up is done; only the stamp is refreshed, so the away period is
        // never credited later.
        if (PlayerPrefs.GetInt("stamina") > 30)
        {
            PlayerPrefs.SetString("lasttime", System.DateTime.UtcNow.ToString(CultureInfo.InvariantCulture));
            PlayerPrefs.Save();
            return;
        }
        if (!PlayerPrefs.HasKey("lasttime"))
        {
            PlayerPrefs.SetString("lasttime", System.DateTime.UtcNow.ToString(CultureInfo.InvariantCulture));
            PlayerPrefs.Save();
        }
        else
        {
            System.DateTime savedTime = System.Convert.ToDateTime(PlayerPrefs.GetString("lasttime"), CultureInfo.InvariantCulture);
            // Elapsed time runs from the saved stamp to now plus one interval. Example: saved ten
            // minutes ago gives 13 minutes, 780 / 180 = 4.33, truncated to 4, so 20 stamina
            // becomes 24; sums of 30 or more are clamped.
            System.TimeSpan cachenhau = lasttime.Subtract(savedTime);

            int newst = (int)(cachenhau.TotalSeconds / duration.TotalSeconds) + PlayerPrefs.GetInt("stamina");
            if (newst >= 30)
            {
                PlayerPrefs.SetInt("stamina", 30);
                PlayerPrefs.SetString("lasttime", System.DateTime.UtcNow.ToString(CultureInfo.InvariantCulture));
                PlayerPrefs.Save();
            }
            else
            {
                PlayerPrefs.SetInt("stamina", newst);
                PlayerPrefs.SetString("lasttime", System.DateTime.UtcNow.ToString(CultureInfo.InvariantCulture));
                PlayerPrefs.Save();
            }
        }
    }

    void FixedUpdate()
    {
        // Runs every physics step while below the cap, so gains are checked far more often than
        // they occur.
        if (PlayerPrefs.GetInt("stamina") < 30)
        {
            addstamina();
        }
        
    }

    void addstamina()
    {
        System.TimeSpan cachenhau = System.DateTime.UtcNow.Subtract(lasttime);
        // At most one point per call once the due time passes; the new due time is written as
        // "lasttime" without calling Save.
        if (cachenhau.TotalSeconds >= 0)
        {
            PlayerPrefs.SetInt("stamina", (PlayerPrefs.GetInt("stamina") + 1));
            lasttime = System.DateTime.UtcNow.Add(duration);
            PlayerPrefs.SetString("lasttime", lasttime.ToString(CultureInfo.InvariantCulture));
            
        }
    }

    public void xdaily()
    {
        popDaily.SetActive(false);
    }
    public void BuyStamina()
    {
        popBuyStamina.SetActive(true);
    }

    /// <summary>
    /// Shows each reward box whose points are reached and that is not opened yet, and hides the
    /// rest. Boxes 0–3 need 8, 15, 30 and 45 points, as dailyMission.hopQua checks.
    /// </summary>
    public void checkPoint()
    {
        int[] need = { 8, 15, 30, 45 };
        // need has four entries, so box must hold no more than four objects.
        for (int i = 0; i < box.Length; i++)
        {
            box[i].SetActive(PlayerPrefs.GetInt("point") >= need[i] && PlayerPrefs.GetInt("boxQua" + i) == 0);
        }
    }

    /// <summary>
    /// Starts the box cycle again once the last box is opened.
    /// </summary>
    public void resetPoint()
    {
        PlayerPrefs.SetInt("point", 0);
        for (int i = 0; i < 4; i++)
        {
            PlayerPrefs.SetInt("boxQua" + i, 0);
        }
        PlayerPrefs.Save();
        checkPoint();
    }
}
