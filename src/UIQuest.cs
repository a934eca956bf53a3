/*
 * Runs a three-slot quest panel whose whole state lives in PlayerPrefs, with slots 0, 1 and 2 tied
 * to the E, N and H keys. Every frame, Update reads which quest each slot holds (nhanQuestE,
 * nhanQuestN, nhanQuestH) and compares a progress counter against that quest's target. It writes a
 * "current/target" label and swaps the Go button for the Claim button once the target is met.
 * BtnGo sends the player toward the slot's activity, and BtnClaim pays gold and points, records
 * the slot as claimed and hides Claim. Rewarded ads shown here feed the watchAds counter that the
 * ad quests read back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class UIQuest : MonoBehaviour
{
    /// <summary>
    /// Static handle set in Awake. If more than one UIQuest wakes, the last one to do so is the one
    /// kept.
    /// </summary>
    public static UIQuest Instance;
    /// <summary>
    /// Progress labels for slots 0, 1 and 2. Each is overwritten every frame with a current/target
    /// string, but only while its slot holds a quest number that has a case in the matching Update
    /// method.
    /// </summary>
    public Text textQuestE;
    public Text textDetailQuestE;
    public Text textQuestN;
    public Text textDetailQuestN;
    public Text textQuestH;
    public Text textDetailQuestH;
    /// <summary>
    /// Per-slot objects indexed 0 = E, 1 = N, 2 = H, so each array needs at least three entries.
    /// The Update methods hide btnGo and show btnClaim when a goal is met, and BtnClaim hides
    /// btnClaim and shows textClear.
    /// </summary>
    public GameObject[] btnGo;
    public GameObject[] btnClaim;
    public GameObject[] textClear;
    /// <summary>
    /// Awake runs before Start on objects loaded with the scene, so their Start methods can already
    /// reach Instance.
    /// </summary>
    void Awake()
    {
        Instance = this;
    }
    void Start()
    {
    }
    /// <summary>
    /// Polls all three slots every frame. Progress written to PlayerPrefs anywhere is therefore
    /// picked up on the next frame without any event.
    /// </summary>
    void Update()
    {
        UpdateQuestE();
        UpdateQuestN();
        UpdateQuestH();
    }
    /// <summary>
    /// index picks the slot, and every branch calls Stamina.Instance.xdaily() before acting. The
    /// quest numbers that lead to BuyStamina or the ad match the stamina and ad cases of each
    /// slot's Update switch. Any other quest number starts a game through
    /// buttonStartGame.Instance.btnPlay(). An index outside 0 to 2 does nothing.
    /// </summary>
    public void BtnGo(int index)
    {
        if (index == 0)
        {
            if (PlayerPrefs.GetInt("nhanQuestE") == 8)
            {
                Stamina.Instance.xdaily();
                Stamina.Instance.BuyStamina();
            }
            else if (PlayerPrefs.GetInt("nhanQuestE") == 9)
            {
                Stamina.Instance.xdaily();
                // The ad may not appear, because ShowUnityAds shows nothing when the placement is
                // not ready. watchAds rises only when a video is watched to the end.
                ShowUnityAds();
            }
            else
            {
                Stamina.Instance.xdaily();
                buttonStartGame.Instance.btnPlay();
            }
        }
        // Slot 1 uses the same numbers as slot 0, because the N list also puts its stamina quest
        // at 8 and its ad quest at 9.
        if (index == 1)
        {
            if (PlayerPrefs.GetInt("nhanQuestN") == 8)
            {
                Stamina.Instance.xdaily();
                Stamina.Instance.BuyStamina();
            }
            else if (PlayerPrefs.GetInt("nhanQuestN") == 9)
            {
                Stamina.Instance.xdaily();
                ShowUnityAds();
            }
            else
            {
                Stamina.Instance.xdaily();
                buttonStartGame.Instance.btnPlay();
            }
        }
        if (index == 2)
        {
            // Slot 2 checks 10 and 11 instead of 8 and 9. Its list has four blue, four red and two
            // win quests, which pushes the stamina and ad quests up by two.
            if (PlayerPrefs.GetInt("nhanQuestH") == 10)
            {
                Stamina.Instance.xdaily();
                Stamina.Instance.BuyStamina();
            }
            else if (PlayerPrefs.GetInt("nhanQuestH") == 11)
            {
                Stamina.Instance.xdaily();
                ShowUnityAds();
            }
            else
            {
                Stamina.Instance.xdaily();
                buttonStartGame.Instance.btnPlay();
            }
        }
    }
    /// <summary>
    /// Pays out the slot's reward and marks it claimed with state 2. Rewards rise with the tier:
    /// slot 0 gives 100 gold and 1 point, slot 1 gives 300 and 2, and slot 2 gives 500 and 3. The
    /// state is set to 2 before the bonus check, so the extra 2 points go once to whichever slot is
    /// claimed last. Example: claiming E, then N, then H adds 1, 2 and 3 + 2 points, 8 in all.
    /// </summary>
    public void BtnClaim(int index)
    {
        if (index == 0)
        {
            // Gold and points are read, increased and written back. A key that was never set reads
            // as 0, so the first claim starts from zero.
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 100);
            PlayerPrefs.SetInt("point", PlayerPrefs.GetInt("point") + 1);
            btnClaim[0].SetActive(false);
            textClear[0].SetActive(true);
            // Writing 2 keeps Update from re-showing the Claim button, since every case there
            // requires the state to be below 2.
            PlayerPrefs.SetInt("questE", 2);
            if (PlayerPrefs.GetInt("questN") == 2 && PlayerPrefs.GetInt("questH") == 2)
            {
                PlayerPrefs.SetInt("point", PlayerPrefs.GetInt("point") + 2);
            }
            // Runs after the gold, point and state writes, so the new values are already stored
            // when it is called.
            Stamina.Instance.checkPoint();
        }
        if (index == 1)
        {
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 300);
            PlayerPrefs.SetInt("point", PlayerPrefs.GetInt("point") + 2);
            btnClaim[1].SetActive(false);
            textClear[1].SetActive(true);
            PlayerPrefs.SetInt("questN", 2);
            if (PlayerPrefs.GetInt("questE") == 2 && PlayerPrefs.GetInt("questH") == 2)
            {
                PlayerPrefs.SetInt("point", PlayerPrefs.GetInt("point") + 2);
            }
            Stamina.Instance.checkPoint();
        }
        if (index == 2)
        {
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 500);
            PlayerPrefs.SetInt("point", PlayerPrefs.GetInt("point") + 3);
            btnClaim[2].SetActive(false);
            textClear[2].SetActive(true);
            PlayerPrefs.SetInt("questH", 2);
            if (PlayerPrefs.GetInt("questN") == 2 && PlayerPrefs.GetInt("questE") == 2)
            {
                PlayerPrefs.SetInt("point", PlayerPrefs.GetInt("point") + 2);
            }
            Stamina.Instance.checkPoint();
        }
    }
    /// <summary>
    /// Maps nhanQuestE to twelve goals. Cases 0 to 2 count blue diamonds against 4, 6 and 8, and
    /// cases 3 to 5 count red diamonds against the same targets. Cases 6 and 7 count wins against 2
    /// and 3, case 8 counts stamina purchases against 1, case 9 counts finished ads against 1, and
    /// cases 10 and 11 count gold against 200 and 400. A value with no case leaves the label and
    /// buttons unchanged.
    /// </summary>
    public void UpdateQuestE()
    {
        switch (PlayerPrefs.GetInt("nhanQuestE"))
        {
            case 0:
                // Example: with nhanQuestE 0 and collectBLueDiamond 3, the label reads 3/4 and Go
                // stays visible. At 4 or more, while questE is 0 or 1, Go is hidden, Claim is
                // shown and questE becomes 1. This repeats every frame the condition holds. The
                // label keeps counting past the target, for example 5/4.
                if (PlayerPrefs.GetInt("collectBLueDiamond") >= 4 && PlayerPrefs.GetInt("questE") < 2)
                {
                    btnGo[0].SetActive(false);
                    btnClaim[0].SetActive(true);
                    PlayerPrefs.SetInt("questE", 1);
                }
                textQuestE.text = "" + PlayerPrefs.GetInt("collectBLueDiamond") + "/4";
                break;
            case 1:
                if (PlayerPrefs.GetInt("collectBLueDiamond") >= 6 && PlayerPrefs.GetInt("questE") < 2)
                {
                    btnGo[0].SetActive(false);
                    btnClaim[0].SetActive(true);
                    PlayerPrefs.SetInt("questE", 1);
                }
                textQuestE.text = "" + PlayerPrefs.GetInt("collectBLueDiamond") + "/6";
                break;
            case 2:
                if (PlayerPrefs.GetInt("collectBLueDiamond") >= 8 && PlayerPrefs.GetInt("questE") < 2)
                {
                    btnGo[0].SetActive(false);
                    btnClaim[0].SetActive(true);
                    PlayerPrefs.SetInt("questE", 1);
                }
                textQuestE.text = "" + PlayerPrefs.GetInt("collectBLueDiamond") + "/8";
                break;
            case 3:
                if (PlayerPrefs.GetInt("collectRedDiamond") >= 4 && PlayerPrefs.GetInt("questE") < 2)
                {
                    btnGo[0].SetActive(false);
                    btnClaim[0].SetActive(true);
                }
                textQuestE.text = "" + PlayerPrefs.GetInt("collectRedDiamond") + "/4";
                break;
            case 4:
                if (PlayerPrefs.GetInt("collectRedDiamond") >= 6 && PlayerPrefs.GetInt("questE") < 2)
                {
                    btnGo[0].SetActive(false);
                    btnClaim[0].SetActive(true);
                    PlayerPrefs.SetInt("questE", 1);
                }
                textQuestE.text = "" + PlayerPrefs.GetInt("collectRedDiamond") + "/6";
                break;
            case 5:
                if (PlayerPrefs.GetInt("collectRedDiamond") >= 8 && PlayerPrefs.GetInt("questE") < 2)
                {
                    btnGo[0].SetActive(false);
                    btnClaim[0].SetActive(true);
                    PlayerPrefs.SetInt("questE", 1);
                }
                textQuestE.text = "" + PlayerPrefs.GetInt("collectRedDiamond") + "/8";
                break;
            case 6:
                if (PlayerPrefs.GetInt("win") >= 2 && PlayerPrefs.GetInt("questE") < 2)
                {
                    btnGo[0].SetActive(false);
                    btnClaim[0].SetActive(true);
                    PlayerPrefs.SetInt("questE", 1);
                }
                textQuestE.text = "" + PlayerPrefs.GetInt("win") + "/2";
                break;
            case 7:
                if (PlayerPrefs.GetInt("win") >= 3 && PlayerPrefs.GetInt("questE") < 2)
                {
                    btnGo[0].SetActive(false);
                    btnClaim[0].SetActive(true);
                    PlayerPrefs.SetInt("questE", 1);
                }
                textQuestE.text = "" + PlayerPrefs.GetInt("win") + "/3";
                break;
            case 8:
                if (PlayerPrefs.GetInt("buyStamina") >= 1 && PlayerPrefs.GetInt("questE") < 2)
                {
                    btnGo[0].SetActive(false);
                    btnClaim[0].SetActive(true);
                    PlayerPrefs.SetInt("questE", 1);
                }
                textQuestE.text = "" + PlayerPrefs.GetInt("buyStamina") + "/1";
                break;
            case 9:
                if (PlayerPrefs.GetInt("watchAds") >= 1 && PlayerPrefs.GetInt("questE") < 2)
                {
                    btnGo[0].SetActive(false);
                    btnClaim[0].SetActive(true);
                    PlayerPrefs.SetInt("questE", 1);
                }
                textQuestE.text = "" + PlayerPrefs.GetInt("watchAds") + "/1";
                break;
            case 10:
                // Example: collectGold 250 against target 200 shows 250/200 and enables Claim,
                // provided questE is still below 2.
                if (PlayerPrefs.GetInt("collectGold") >= 200 && PlayerPrefs.GetInt("questE") < 2)
                {
                    btnGo[0].SetActive(false);
                    btnClaim[0].SetActive(true);
                    PlayerPrefs.SetInt("questE", 1);
                }
                textQuestE.text = "" + PlayerPrefs.GetInt("collectGold") + "/200";
                break;
            case 11:
                if (PlayerPrefs.GetInt("collectGold") >= 400 && PlayerPrefs.GetInt("questE") < 2)
                {
                    btnGo[0].SetActive(false);
                    btnClaim[0].SetActive(true);
                    PlayerPrefs.SetInt("questE", 1);
                }
                textQuestE.text = "" + PlayerPrefs.GetInt("collectGold") + "/400";
                break;

        }
    }
    /// <summary>
    /// Follows the same pattern as slot 0 with higher targets. Blue and red diamonds use 10, 12 and
    /// 14, wins use 4 and 5, stamina purchases 2, finished ads 2, and gold 600 and 800.
    /// </summary>
    public void UpdateQuestN()
    {
        switch (PlayerPrefs.GetInt("nhanQuestN"))
        {
            case 0:
                // All three slots read the same collectBLueDiamond counter, so one running count
                // can satisfy an E goal and an N goal in the same frame.
                if (PlayerPrefs.GetInt("collectBLueDiamond") >= 10 && PlayerPrefs.GetInt("questN") < 2)
                {
                    btnGo[1].SetActive(false);
                    btnClaim[1].SetActive(true);
                    PlayerPrefs.SetInt("questN", 1);
                }
                textQuestN.text = "" + PlayerPrefs.GetInt("collectBLueDiamond") + "/10";
                break;
            case 1:
                if (PlayerPrefs.GetInt("collectBLueDiamond") >= 12 && PlayerPrefs.GetInt("questN") < 2)
                {
                    btnGo[1].SetActive(false);
                    btnClaim[1].SetActive(true);
                    PlayerPrefs.SetInt("questN", 1);
                }
                textQuestN.text = "" + PlayerPrefs.GetInt("collectBLueDiamond") + "/12";
                break;
            case 2:
                if (PlayerPrefs.GetInt("collectBLueDiamond") >= 14 && PlayerPrefs.GetInt("questN") < 2)
                {
                    btnGo[1].SetActive(false);
                    btnClaim[1].SetActive(true);
                    PlayerPrefs.SetInt("questN", 1);
                }
                textQuestN.text = "" + PlayerPrefs.GetInt("collectBLueDiamond") + "/14";
                break;




            case 3:
                if (PlayerPrefs.GetInt("collectRedDiamond") >= 10 && PlayerPrefs.GetInt("questN") < 2)
                {
                    btnGo[1].SetActive(false);
                    btnClaim[1].SetActive(true);
                    PlayerPrefs.SetInt("questN", 1);
                }
                textQuestN.text = "" + PlayerPrefs.GetInt("collectRedDiamond") + "/10";
                break;
            case 4:
                if (PlayerPrefs.GetInt("collectRedDiamond") >= 12 && PlayerPrefs.GetInt("questN") < 2)
                {
                    btnGo[1].SetActive(false);
                    btnClaim[1].SetActive(true);
                    PlayerPrefs.SetInt("questN", 1);
                }
                textQuestN.text = "" + PlayerPrefs.GetInt("collectRedDiamond") + "/12";
                break;
            case 5:
                if (PlayerPrefs.GetInt("collectRedDiamond") >= 14 && PlayerPrefs.GetInt("questN") < 2)
                {
                    btnGo[1].SetActive(false);
                    btnClaim[1].SetActive(true);
                    PlayerPrefs.SetInt("questN", 1);
                }
                textQuestN.text = "" + PlayerPrefs.GetInt("collectRedDiamond") + "/14";
                break;


            case 6:
                if (PlayerPrefs.GetInt("win") >= 4 && PlayerPrefs.GetInt("questN") < 2)
                {
                    btnGo[1].SetActive(false);
                    btnClaim[1].SetActive(true);
                    PlayerPrefs.SetInt("questN", 1);
                }
                textQuestN.text = "" + PlayerPrefs.GetInt("win") + "/4";
                break;
            case 7:
                if (PlayerPrefs.GetInt("win") >= 5 && PlayerPrefs.GetInt("questN") < 2)
                {
                    btnGo[1].SetActive(false);
                    btnClaim[1].SetActive(true);
                    PlayerPrefs.SetInt("questN", 1);
                }
                textQuestN.text = "" + PlayerPrefs.GetInt("win") + "/5";
                break;


            case 8:
                if (PlayerPrefs.GetInt("buyStamina") >= 2 && PlayerPrefs.GetInt("questN") < 2)
                {
                    btnGo[1].SetActive(false);
                    btnClaim[1].SetActive(true);
                    PlayerPrefs.SetInt("questN", 1);
                }
                textQuestN.text = "" + PlayerPrefs.GetInt("buyStamina") + "/2";
                break;
            case 9:
                if (PlayerPrefs.GetInt("watchAds") >= 2 && PlayerPrefs.GetInt("questN") < 2)
                {
                    btnGo[1].SetActive(false);
                    btnClaim[1].SetActive(true);
                    PlayerPrefs.SetInt("questN", 1);
                }
                textQuestN.text = "" + PlayerPrefs.GetInt("watchAds") + "/2";
                break;


            case 10:
                if (PlayerPrefs.GetInt("collectGold") >= 600 && PlayerPrefs.GetInt("questN") < 2)
                {
                    btnGo[1].SetActive(false);
                    btnClaim[1].SetActive(true);
                    PlayerPrefs.SetInt("questN", 1);
                }
                textQuestN.text = "" + PlayerPrefs.GetInt("collectGold") + "/600";
                break;
            case 11:
                if (PlayerPrefs.GetInt("collectGold") >= 800 && PlayerPrefs.GetInt("questN") < 2)
                {
                    btnGo[1].SetActive(false);
                    btnClaim[1].SetActive(true);
                    PlayerPrefs.SetInt("questN", 1);
                }
                textQuestN.text = "" + PlayerPrefs.GetInt("collectGold") + "/800";
                break;

        }
    }
    /// <summary>
    /// Slot 2 has fifteen goals. Cases 0 to 3 count blue diamonds against 16, 18, 20 and 22, and
    /// cases 4 to 7 count red diamonds against the same targets. Cases 8 and 9 count wins against 7
    /// and 8, case 10 counts stamina purchases against 3, case 11 counts finished ads against 3,
    /// and cases 12 and 13 count gold against 1000 and 1200. BtnGo's checks for 10 and 11 depend on
    /// this numbering.
    /// </summary>
    public void UpdateQuestH()
    {
        switch (PlayerPrefs.GetInt("nhanQuestH"))
        {
            case 0:
                if (PlayerPrefs.GetInt("collectBLueDiamond") >= 16 && PlayerPrefs.GetInt("questH") < 2)
                {
                    btnGo[2].SetActive(false);
                    btnClaim[2].SetActive(true);
                    PlayerPrefs.SetInt("questH", 1);
                }
                textQuestH.text = "" + PlayerPrefs.GetInt("collectBLueDiamond") + "/16";
                break;
            case 1:
                if (PlayerPrefs.GetInt("collectBLueDiamond") >= 18 && PlayerPrefs.GetInt("questH") < 2)
                {
                    btnGo[2].SetActive(false);
                    btnClaim[2].SetActive(true);
                    PlayerPrefs.SetInt("questH", 1);
                }
                textQuestH.text = "" + PlayerPrefs.GetInt("collectBLueDiamond") + "/18";
                break;
            case 2:
                if (PlayerPrefs.GetInt("collectBLueDiamond") >= 20 && PlayerPrefs.GetInt("questH") < 2)
                {
                    btnGo[2].SetActive(false);
                    btnClaim[2].SetActive(true);
                    PlayerPrefs.SetInt("questH", 1);
                }
                textQuestH.text = "" + PlayerPrefs.GetInt("collectBLueDiamond") + "/20";
                break;
            case 3:
                if (PlayerPrefs.GetInt("collectBLueDiamond") >= 22 && PlayerPrefs.GetInt("questH") < 2)
                {
                    btnGo[2].SetActive(false);
                    btnClaim[2].SetActive(true);
                    PlayerPrefs.SetInt("questH", 1);
                }
                textQuestH.text = "" + PlayerPrefs.GetInt("collectBLueDiamond") + "/22";
                break;





            case 4:
                if (PlayerPrefs.GetInt("collectRedDiamond") >= 16 && PlayerPrefs.GetInt("questH") < 2)
                {
                    btnGo[2].SetActive(false);
                    btnClaim[2].SetActive(true);
                    PlayerPrefs.SetInt("questH", 1);
                }
                textQuestH.text = "" + PlayerPrefs.GetInt("collectRedDiamond") + "/16";
                break;
            case 5:
                if (PlayerPrefs.GetInt("collectRedDiamond") >= 18 && PlayerPrefs.GetInt("questH") < 2)
                {
                    btnGo[2].SetActive(false);
                    btnClaim[2].SetActive(true);
                    PlayerPrefs.SetInt("questH", 1);
                }
                textQuestH.text = "" + PlayerPrefs.GetInt("collectRedDiamond") + "/18";
                break;
            case 6:
                if (PlayerPrefs.GetInt("collectRedDiamond") >= 20 && PlayerPrefs.GetInt("questH") < 2)
                {
                    btnGo[2].SetActive(false);
                    btnClaim[2].SetActive(true);
                    PlayerPrefs.SetInt("questH", 1);
                }
                textQuestH.text = "" + PlayerPrefs.GetInt("collectRedDiamond") + "/20";
                break;
            case 7:
                if (PlayerPrefs.GetInt("collectRedDiamond") >= 22 && PlayerPrefs.GetInt("questH") < 2)
                {
                    btnGo[2].SetActive(false);
                    btnClaim[2].SetActive(true);
                    PlayerPrefs.SetInt("questH", 1);
                }
                textQuestH.text = "" + PlayerPrefs.GetInt("collectRedDiamond") + "/22";
                break;





            case 8:
                if (PlayerPrefs.GetInt("win") >= 7 && PlayerPrefs.GetInt("questH") < 2)
                {
                    btnGo[2].SetActive(false);
                    btnClaim[2].SetActive(true);
                    PlayerPrefs.SetInt("questH", 1);
                }
                textQuestH.text = "" + PlayerPrefs.GetInt("win") + "/7";
                break;
            case 9:
                if (PlayerPrefs.GetInt("win") >= 8 && PlayerPrefs.GetInt("questH") < 2)
                {
                    btnGo[2].SetActive(false);
                    btnClaim[2].SetActive(true);
                    PlayerPrefs.SetInt("questH", 1);
                }
                textQuestH.text = "" + PlayerPrefs.GetInt("win") + "/8";
                break;






            case 10:
                if (PlayerPrefs.GetInt("buyStamina") >= 3 && PlayerPrefs.GetInt("questH") < 2)
                {
                    btnGo[2].SetActive(false);
                    btnClaim[2].SetActive(true);
                    PlayerPrefs.SetInt("questH", 1);
                }
                textQuestH.text = "" + PlayerPrefs.GetInt("buyStamina") + "/3";
                break;
            case 11:
                if (PlayerPrefs.GetInt("watchAds") >= 3 && PlayerPrefs.GetInt("questH") < 2)
                {
                    btnGo[2].SetActive(false);
                    btnClaim[2].SetActive(true);
                    PlayerPrefs.SetInt("questH", 1);
                }
                textQuestH.text = "" + PlayerPrefs.GetInt("watchAds") + "/3";
                break;



            case 12:
                if (PlayerPrefs.GetInt("collectGold") >= 1000 && PlayerPrefs.GetInt("questH") < 2)
                {
                    btnGo[2].SetActive(false);
                    btnClaim[2].SetActive(true);
                    PlayerPrefs.SetInt("questH", 1);
                }
                textQuestH.text = "" + PlayerPrefs.GetInt("collectGold") + "/1000";
                break;
            case 13:
                if (PlayerPrefs.GetInt("collectGold") >= 1200 && PlayerPrefs.GetInt("questH") < 2)
                {
                    btnGo[2].SetActive(false);
                    btnClaim[2].SetActive(true);
                    PlayerPrefs.SetInt("questH", 1);
                }
                textQuestH.text = "" + PlayerPrefs.GetInt("collectGold") + "/1200";
                break;
            case 14:
                // useItemSkip appears only in slot 2. For this quest, BtnGo takes the default
                // branch and starts a game.
                if (PlayerPrefs.GetInt("useItemSkip") >= 2 && PlayerPrefs.GetInt("questH") < 2)
                {
                    btnGo[2].SetActive(false);
                    btnClaim[2].SetActive(true);
                    PlayerPrefs.SetInt("questH", 1);
                }
                textQuestH.text = "" + PlayerPrefs.GetInt("useItemSkip") + "/2";
                break;

        }
    }
    /// <summary>
    /// Result callback passed to Advertisement.Show. Only a finished video increments watchAds, the
    /// counter behind case 9 for E and N and case 11 for H. Skipped and failed results leave every
    /// counter unchanged, so those quests do not advance.
    /// </summary>
    void HandleUnityVideoResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                PlayerPrefs.SetInt("watchAds", PlayerPrefs.GetInt("watchAds") + 1);
                Debug.Log(" da xem het");
                break;

            case ShowResult.Skipped:

                    break;
            case ShowResult.Failed:

                    break;
        }

    }
    void ShowUnityAds()
    {
        // When the rewardedVideo placement is not ready, nothing is shown and no callback runs.
        // The press then has no effect beyond the xdaily call made in BtnGo.
        if (Advertisement.IsReady("rewardedVideo"))
        {

            // The new watchAds value is stored in PlayerPrefs, and the next Update call reflects
            // it in the ad quest's label and buttons.
            var options = new ShowOptions { resultCallback = HandleUnityVideoResult };

            Advertisement.Show("rewardedVideo", options);
        }
    }

}
