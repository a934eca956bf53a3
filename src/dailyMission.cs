/*
 * Runs three daily quests (easy, normal, hard) and the point reward boxes, keeping all state in
 * PlayerPrefs. On start it rerolls quests once a new local day has begun: nhanQuest draws random
 * quest indices, resets the UIQuest rows and stamps the day, and changeText fills the detail texts
 * from the stored indices. A finished rewarded ad bumps the watchAds counter, and hopQua pays out
 * a box, hiding Stamina's box object and calling Stamina.resetPoint after the last one.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.Advertisements;

public class dailyMission : MonoBehaviour
{
    public static dailyMission Instance;

    public string[] textQuestE;
    public string[] textQuestN;
    public string[] textQuestH;

    public string[] textDetailE;
    public string[] textDetailN;
    public string[] textDetailH;

    public GameObject[] panelbox;

    /// <summary>
    /// Local midnight of the day quests were last drawn; also stored as "lastQuest".
    /// </summary>
    System.DateTime timeResetQuest;
    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        checkTimeReset();
        changeText();
    }

    // Update is called once per frame
    void Update () {
		
	}


    public void checkTimeReset()
    {
       if(PlayerPrefs.HasKey("lastQuest"))
        {
            System.DateTime lastQuest = System.Convert.ToDateTime(PlayerPrefs.GetString("lastQuest"), CultureInfo.InvariantCulture);
            // Uses local time, unlike Stamina's UTC stamps. Because the stamp is midnight, quests
            // drawn at 23:00 roll over at 00:00 the next day, when the gap first reaches one day.
            System.TimeSpan cachenhau = System.DateTime.Now.Subtract(lastQuest);
            if (cachenhau.TotalDays >= 1)
            {
                Debug.Log(cachenhau.TotalDays);
                resetQuest();
            }
        }
        else
        {
            // No stamp means a first run: quest states are cleared and quests drawn without
            // touching the progress counters.
            PlayerPrefs.SetInt("questE", 0);
            PlayerPrefs.SetInt("questN", 0);
            PlayerPrefs.SetInt("questH", 0);
            nhanQuest();
        }
        
    }

    public void resetQuest()
    {
        // Clears each tier's quest state and every progress counter before drawing new quests.
        PlayerPrefs.SetInt("questE", 0);
        PlayerPrefs.SetInt("questN", 0);
        PlayerPrefs.SetInt("questH", 0);

        //easy
        PlayerPrefs.SetInt("collectBLueDiamond", 0);
        PlayerPrefs.SetInt("collectRedDiamond", 0);
       

        //normal
        PlayerPrefs.SetInt("win", 0);
        PlayerPrefs.SetInt("buyStamina", 0);
        PlayerPrefs.SetInt("watchAds", 0);

        //hard
        PlayerPrefs.SetInt("collectGold", 0);
        PlayerPrefs.SetInt("passMap", 0);
        PlayerPrefs.SetInt("useItemSkip", 0);
        nhanQuest();


    }

    public void nhanQuest()
    {
        // Integer Random.Range excludes its upper bound, so easy and normal draw 0–10 and hard
        // 0–13; the title and detail arrays need at least 11, 11 and 14 entries.
        int indexE = UnityEngine.Random.Range(0, 11);//easy
        PlayerPrefs.SetInt("nhanQuestE", indexE);
      

        int indexN = UnityEngine.Random.Range(0, 11);//normal
        PlayerPrefs.SetInt("nhanQuestN", indexN);

        int indexH = UnityEngine.Random.Range(0, 14);//hard
        PlayerPrefs.SetInt("nhanQuestH", indexH);

        // Each of the three UIQuest rows returns to its unclaimed look: Go shown, Claim and the
        // cleared mark hidden.
        for (int i = 0; i < 3; i++)
        {
            UIQuest.Instance.btnClaim[i].gameObject.SetActive(false);
            UIQuest.Instance.btnGo[i].gameObject.SetActive(true);
            UIQuest.Instance.textClear[i].gameObject.SetActive(false);
        }

        UIQuest.Instance.textQuestE.text = textQuestE[PlayerPrefs.GetInt("nhanQuestE")];
        UIQuest.Instance.textQuestN.text = textQuestN[PlayerPrefs.GetInt("nhanQuestN")];
        UIQuest.Instance.textQuestH.text = textQuestH[PlayerPrefs.GetInt("nhanQuestH")];

        changeText();

        // Dropping the time of day makes the stamp that day's midnight.
        timeResetQuest = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month, System.DateTime.Now.Day, 0, 0, 0);//set thoi gian reset quest
        PlayerPrefs.SetString("lastQuest", timeResetQuest.ToString(CultureInfo.InvariantCulture));
        // This Save also persists the resets written by the callers.
        PlayerPrefs.Save();
    }

    public void watchAds()
    {
        // Returns silently when the rewarded placement isn't ready, so the press does nothing.
        if (!Advertisement.IsReady("rewardedVideo"))
            return;

        var options = new ShowOptions { resultCallback = HandleUnityVideoResult};
        Advertisement.Show("rewardedVideo", options);
    }

    void HandleUnityVideoResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                // Only a finished ad counts; the new value is written but not saved here.
                PlayerPrefs.SetInt("watchAds", PlayerPrefs.GetInt("watchAds") + 1);//Reward player
                Debug.Log(" da xem het");
                break;
            case ShowResult.Skipped:
               
                break;
            case ShowResult.Failed:
               
                break;
        }

    }

    public void changeText()
    {
        UIQuest.Instance.textDetailQuestE.text = textDetailE[PlayerPrefs.GetInt("nhanQuestE")];
        UIQuest.Instance.textDetailQuestN.text = textDetailN[PlayerPrefs.GetInt("nhanQuestN")];
        UIQuest.Instance.textDetailQuestH.text = textDetailH[PlayerPrefs.GetInt("nhanQuestH")];
    }

    public void hopQua(int index)
    {
      

        // Boxes pay in steps: 8 points give 1000 gold, 15 give 2000, 30 give 3000 and one skip, 45
        // give 5000 and two skips. The boxQua flag blocks a second claim of the same box.
        if(index == 0 && PlayerPrefs.GetInt("point") >= 8 && PlayerPrefs.GetInt("boxQua" + index) == 0)
        {
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 1000);
            PlayerPrefs.SetInt("boxQua" + index, 1);
            Stamina.Instance.box[index].SetActive(false);
            panelbox[index].SetActive(true);
            PlayerPrefs.Save();
        }
        if (index == 1 && PlayerPrefs.GetInt("point") >= 15 && PlayerPrefs.GetInt("boxQua" + index) == 0)
        {
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 2000);
            PlayerPrefs.SetInt("boxQua" + index, 1);
            Stamina.Instance.box[index].SetActive(false);
            panelbox[index].SetActive(true);
            PlayerPrefs.Save();
        }
        if (index == 2 && PlayerPrefs.GetInt("point") >= 30 && PlayerPrefs.GetInt("boxQua" + index) == 0)
        {
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 3000);
            PlayerPrefs.SetInt("skiplevel", PlayerPrefs.GetInt("skiplevel") + 1);
            PlayerPrefs.SetInt("boxQua" + index, 1);
            Stamina.Instance.box[index].SetActive(false);
            panelbox[index].SetActive(true);
            PlayerPrefs.Save();
        }
        if (index == 3 && PlayerPrefs.GetInt("point") >= 45 && PlayerPrefs.GetInt("boxQua" + index) == 0)
        {
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 5000);
            PlayerPrefs.SetInt("skiplevel", PlayerPrefs.GetInt("skiplevel") + 2);
            PlayerPrefs.SetInt("boxQua" + index, 1);
            Stamina.Instance.box[index].SetActive(false);
            panelbox[index].SetActive(true);
            PlayerPrefs.Save();
            // The last box clears points and every box flag through Stamina, restarting the cycle.
            Stamina.Instance.resetPoint();
        }
    }

    public void okPanelBox(int index)
    {
        // Closes the reward panel that hopQua opened.
        panelbox[index].SetActive(false);
    }

    
}
