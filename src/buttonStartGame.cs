/*
 * Drives the main menu scene. On Start it rebuilds the star display and the lock state of each
 * level button from PlayerPrefs, and seeds missing keys with defaults. Each frame, Update turns
 * the Escape key and the page index of six level-select panels into which popups, pages and arrow
 * buttons are shown. Public handlers, called from UI buttons, open mode popups, step page indices,
 * unlock seasonal modes through a rewarded ad or an installed companion app, and start a first
 * level for 2 stamina. The Bg flag is shared by Update, noThank and the Play, Shop and Rate
 * handlers: false means a popup layer is open, so Escape steps back instead of offering to exit.
 */
using System;
using UnityEngine;
using SDK.Api;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;


public class buttonStartGame : MonoBehaviour
{
    //variable <><><><><><><><><><><><><><><><><><>
    public static buttonStartGame Instance;
    public GameObject popSale;
    public GameObject popUpSLHallowen;
    public GameObject popUpSLNormal;
    public GameObject popUpSLEasy;
    public GameObject popSLM;
    public GameObject popCommingSoon;
    public GameObject popVideoHalloween;
    public GameObject popVideoNoel;
    public GameObject popSLNoel;
    public GameObject popOpenNor;
    public GameObject popOpenNoelMap;
    public GameObject popUptime;
    public GameObject popUpShop;
    public GameObject popUpValentine;
    public GameObject popUpViedeovalentine;
    /// <summary>
    /// True while no layer opened by btnPlay, Shop or Rate is up. Update and noThank read it to
    /// decide whether Escape or Back closes a popup or opens the exit prompt.
    /// </summary>
    bool Bg;
    public GameObject btnRemoveAds;
    /// <summary>
    /// Each clock array is paired index for index with the matching button array. For slot a, Start
    /// hides the clock and shows the button once that mode's saved progress passes the slot. Start
    /// never re-locks a slot.
    /// </summary>
    public GameObject[] clock;
    public GameObject[] buttonLV;
    public GameObject[] clockH;
    public GameObject[] buttonLVH;
    public GameObject[] clockE;
    public GameObject[] buttonLVE;
    public GameObject[] clockNoel;
    public GameObject[] buttonlvNoel;
    public GameObject[] clockTime;
    public GameObject[] buttonlvTime;
    public GameObject[] clockValentine;
    public GameObject[] buttonValentine;

    BannerAdControl banner;
    public AudioSource audioClick;
    public AudioSource audioClickLv;


    public GameObject selectlv1to10;
    public GameObject selectlv11to20;
    public GameObject selectlv21to30;

    public GameObject selectEasylv1tolv10;
    public GameObject selectEasylv11tolv20;
    public GameObject selectEasylv21tolv30;

    public GameObject selectNoellv1to10;
    public GameObject selectNoellv11to20;

    public GameObject selectHalloweenlv1to10;
    public GameObject selectHalloweenlv11to20;

    public GameObject selectTimelv1to10;
    public GameObject selectTimelv11to20;

    public GameObject selectValentinelv1to10;
    public GameObject selectValentinelv11to20;


    /// <summary>
    /// Current page of each level-select panel, starting at 1. Normal and easy have pages 1 to 3,
    /// the others 1 to 2. Update has no branch for any other value, so such a value leaves the
    /// panel as it was.
    /// </summary>
    int index;
    int indexEasy;
    int indexNoel;
    int indexHalloween;
    int indexTime;
    int indexValentine;

    public GameObject buttonN;
    public GameObject buttonP;

    public GameObject buttonNextEasy;
    public GameObject buttonPreviewEasy;

    public GameObject buttonNextNoel;
    public GameObject buttonPreviewNoel;

    public GameObject buttonNextHalloween;
    public GameObject buttonPreviewHalloween;

    public GameObject buttonNextTime;
    public GameObject buttonPreviewTime;

    public GameObject buttonNextValentine;
    public GameObject buttonPreviewValentine;

    /// <summary>
    /// Filled from the comma-separated "starMap" pref. When that pref is missing, Start writes
    /// indices 0 to 139, so the inspector-sized array needs at least 140 slots.
    /// </summary>
    public string[] Starmap;
    public GameObject[] star;
    /// <summary>
    /// Latches Escape from GetKeyDown until GetKeyUp, so one press acts only once.
    /// </summary>
    bool pressed;
    bool changeSave;

    public GameObject snow;
    public GameObject popMoreGameExit;
    public GameObject popOpenTimeMode;


    public GameObject popRate;
    //function <><><><><><><><><><><><><><><><><>
    void Awake()
    {
        // Set in Awake so other components can use buttonStartGame.Instance from their own Start.
        // The last instance to wake is the one kept.
        Instance = this;
    }
    void Start()
    {
        if (PlayerPrefs.HasKey("starMap"))
        {
            Starmap = PlayerPrefs.GetString("starMap").Split(',');
        }
        else
        {
            string starmap = string.Empty;
            // On first run this builds 140 "0" entries, each followed by a comma. The saved value
            // therefore ends with a comma, and splitting it gives 141 entries, the last one empty.
            // The pref is rewritten on every pass, so the full string is stored once the loop
            // ends.
            for (int i = 0; i < 140; i++)
            {
                Starmap[i] = "0";
                starmap += Starmap[i] + ",";
                PlayerPrefs.SetString("starMap", starmap);
            }
        }
        // Reads the pref back instead of using Starmap, so both branches share one path. star[i]
        // is shown for any entry other than "0", and star.Length must not exceed the number of
        // entries.
        string savedStarMap = PlayerPrefs.GetString("starMap");
        Debug.Log(savedStarMap);
        string[] starEntries = savedStarMap.Split(',');
        for (int i = 0; i < star.Length; i++)
        {
            if (starEntries[i] == "0")
            {
                star[i].SetActive(false);
            }
            else
            {
                star[i].SetActive(true);
            }
        }
        //snow

        if (ConstantSdk.snowFall)
        {
            // The snow effect follows a ConstantSdk flag, read once per menu load.
            snow.SetActive(true);
        }
        else
        {
            snow.SetActive(false);
        }

        //buy remove ads
        if (PlayerPrefs.GetInt("buyRemoveAds") == 0)
        {
            // A missing key reads as 0, so players without the purchase see the remove-ads button.
            // A BannerAdControl is created only in that case, to call hideBanner.
            btnRemoveAds.SetActive(true);
            banner = new BannerAdControl();
            banner.hideBanner();
        }
        else
        {
            btnRemoveAds.SetActive(false);
        }
        // save halloween
        if (!PlayerPrefs.HasKey("OpenHalloween"))
        {
            // Seeding 0 makes the locked state explicit. hallowen() and noel() may later set it to
            // 1.
            PlayerPrefs.SetInt("OpenHalloween", 0);
            PlayerPrefs.Save();
        }
        // save noel
        if (!PlayerPrefs.HasKey("OpenNoelMap"))
        {
            PlayerPrefs.SetInt("OpenNoelMap", 0);
            PlayerPrefs.Save();
        }
        // save normal mode
        if (PlayerPrefs.HasKey("saveScence"))
        {

            // Normal mode: slot a unlocks when a < saveScence - 1. For saveScence = 5, slots 0 to
            // 3 open. A missing key is seeded to 1, which unlocks nothing.
            for (int a = 0; a <= 28; a++)
            {
                if (a < PlayerPrefs.GetInt("saveScence") - 1)
                {
                    clock[a].SetActive(false);
                    buttonLV[a].SetActive(true);
                }
            }
        }
        else
        {
            PlayerPrefs.SetInt("saveScence", 1);
            PlayerPrefs.Save();
        }
        //save halloween
        for (int a = 25; a <= 43; a++)
        {
            // The saved value is compared against a running from 25 to 43, and a - 25 maps it to
            // slots 0 to 18. For saveSceneHalloween = 28, a = 25 and 26 pass, so slots 0 and 1
            // unlock. A missing key reads 0 and unlocks none.
            if (a < PlayerPrefs.GetInt("saveSceneHalloween") - 1)
            {
                clockH[a - 25].SetActive(false);
                buttonLVH[a - 25].SetActive(true);
            }
        }
        //saveEasy
        for (int a = 35; a <= 63; a++)
        {
            // Same rule offset by 35: a = 35 to 63 maps to slots 0 to 28. For saveScenceEasyMode =
            // 40, a = 35 to 38 pass and slots 0 to 3 unlock.
            if (a < PlayerPrefs.GetInt("saveScenceEasyMode") - 1)
            {
                clockE[a - 35].SetActive(false);
                buttonLVE[a - 35].SetActive(true);
            }
        }
        //lv noel
        for (int a = 100; a <= 118; a++)
        {
            // Offset by 100 with a default of 100. A missing key gives a < 99, so no slot unlocks.
            if (a < PlayerPrefs.GetInt("saveScenceNoelMode", 100) - 1)
            {
                clockNoel[a - 100].SetActive(false);
                buttonlvNoel[a - 100].SetActive(true);
            }
        }
        //lv time
        for (int a = 0; a <= 18; a++)
        {
            // Time and Valentine use slots 0 to 18 with a default of 1. With no saved progress, 1
            // - 1 = 0 and nothing unlocks.
            if (a < PlayerPrefs.GetInt("saveScenceTimeMode", 1) - 1)
            {
                clockTime[a].SetActive(false);
                buttonlvTime[a].SetActive(true);
            }
        }
        //lv valentine
        for (int a = 0; a <= 18; a++)
        {
            if (a < PlayerPrefs.GetInt("saveScenceValentine", 1) - 1)
            {
                clockValentine[a].SetActive(false);
                buttonValentine[a].SetActive(true);
            }
        }    


        //save can open normal mode

        if (!PlayerPrefs.HasKey("CanOpenNormalMode"))
        {
            PlayerPrefs.SetInt("CanOpenNormalMode", 0);
            PlayerPrefs.Save();
        }
        // hien thi map normal khi pass easy
        if (PlayerPrefs.GetInt("saveScenceEasyMode") >= 46)
        {
            // An easy-mode value of 46 or more opens both normal and time modes. Nothing in this
            // class sets these flags back to 0.
            PlayerPrefs.SetInt("CanOpenNormalMode", 1);
            PlayerPrefs.SetInt("CanOpenTimeMode", 1);
            PlayerPrefs.Save();
        }

        // Every panel reopens on its first page.
        index = 1;
        indexEasy = 1;
        indexNoel = 1;
        indexHalloween = 1;
        indexTime = 1;
        indexValentine = 1;
        // Time.timeScale is global and survives scene loads, so the menu sets it back to normal
        // speed whatever a level scene left it at.
        Time.timeScale = 1;

        // The menu starts with no popup layer open and Escape unlatched.
        Bg = true;
        pressed = false;

    }


    void Update()
    {
        // Escape does nothing while the sale popup is up. Branch order matters. If Bg is false and
        // mode select, shop and rate are all hidden, a mode submenu is open, so the code returns
        // to mode select and hides every submenu. Otherwise the first open layer of mode select,
        // shop or rate is closed and Bg goes back to true. With no layer open, the exit prompt
        // appears.
        if (Input.GetKeyDown(KeyCode.Escape) && !pressed && !popSale.activeInHierarchy)
        {
            pressed = true;
            if (!popSLM.activeInHierarchy && !Bg && !popUpShop.activeInHierarchy && !popRate.activeInHierarchy)
            {
                popSLM.SetActive(true);
                popUpSLHallowen.SetActive(false);
                popUpSLNormal.SetActive(false);
                popVideoHalloween.SetActive(false);
                popUpSLEasy.SetActive(false);
                popCommingSoon.SetActive(false);
                popSLNoel.SetActive(false);
                popOpenNor.SetActive(false);
                popOpenNoelMap.SetActive(false);
                popVideoNoel.SetActive(false);
                popUpShop.SetActive(false);
                popUptime.SetActive(false);
                popUpValentine.SetActive(false);
                popUpViedeovalentine.SetActive(false);
                popOpenTimeMode.SetActive(false);
            }
            else if (!Bg && popSLM.activeInHierarchy)
            {
                popSLM.SetActive(false);
                Bg = true;
            }
            else if (!Bg && popUpShop.activeInHierarchy)
            {
                popUpShop.SetActive(false);
                Bg = true;
            }
            else if (!Bg && popRate.activeInHierarchy)
            {
                popRate.SetActive(false);
                Bg = true;
            }
            else
            {
                Debug.Log(1);
                popMoreGameExit.SetActive(true);
            }

        }
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            pressed = false;
        }
        // select lv
        if (index == 1)
        {
            // Re-applied every frame: each index value selects one page. The arrow buttons are
            // hidden on the first and last page because the step handlers change the index with no
            // bounds check.
            buttonN.SetActive(true);
            buttonP.SetActive(false);
            selectlv1to10.SetActive(true);
            selectlv11to20.SetActive(false);
            selectlv21to30.SetActive(false);
        }
        if (index == 2)
        {
            buttonN.SetActive(true);
            buttonP.SetActive(true);
            selectlv1to10.SetActive(false);
            selectlv11to20.SetActive(true);
            selectlv21to30.SetActive(false);
        }
        if (index == 3)
        {
            buttonN.SetActive(false);
            buttonP.SetActive(true);
            selectlv1to10.SetActive(false);
            selectlv11to20.SetActive(false);
            selectlv21to30.SetActive(true);
        }



        // lv select easy
        if (indexEasy == 1)
        {
            buttonNextEasy.SetActive(true);
            buttonPreviewEasy.SetActive(false);
            selectEasylv1tolv10.SetActive(true);
            selectEasylv11tolv20.SetActive(false);
            selectEasylv21tolv30.SetActive(false);
        }
        if (indexEasy == 2)
        {
            buttonNextEasy.SetActive(true);
            buttonPreviewEasy.SetActive(true);
            selectEasylv1tolv10.SetActive(false);
            selectEasylv11tolv20.SetActive(true);
            selectEasylv21tolv30.SetActive(false);
        }
        if (indexEasy == 3)
        {
            buttonNextEasy.SetActive(false);
            buttonPreviewEasy.SetActive(true);
            selectEasylv1tolv10.SetActive(false);
            selectEasylv11tolv20.SetActive(false);
            selectEasylv21tolv30.SetActive(true);
        }
        // lv select noel
        if (indexNoel == 1)
        {
            // The two-page panels (Noel, Halloween, Time, Valentine) follow the same pattern with
            // pages 1 and 2.
            buttonNextNoel.SetActive(true);
            buttonPreviewNoel.SetActive(false);
            selectNoellv1to10.SetActive(true);
            selectNoellv11to20.SetActive(false);
        }
        if (indexNoel == 2)
        {
            buttonNextNoel.SetActive(false);
            buttonPreviewNoel.SetActive(true);
            selectNoellv1to10.SetActive(false);
            selectNoellv11to20.SetActive(true);
        }
        //lv halloween 

        if (indexHalloween == 1)
        {
            buttonNextHalloween.SetActive(true);
            buttonPreviewHalloween.SetActive(false);
            selectHalloweenlv1to10.SetActive(true);
            selectHalloweenlv11to20.SetActive(false);
        }
        if (indexHalloween == 2)
        {
            buttonNextHalloween.SetActive(false);
            buttonPreviewHalloween.SetActive(true);
            selectHalloweenlv1to10.SetActive(false);
            selectHalloweenlv11to20.SetActive(true);
        }
        // lv time
        if (indexTime == 1)
        {
            buttonNextTime.SetActive(true);
            buttonPreviewTime.SetActive(false);
            selectTimelv1to10.SetActive(true);
            selectTimelv11to20.SetActive(false);
        }
        if (indexTime == 2)
        {
            buttonNextTime.SetActive(false);
            buttonPreviewTime.SetActive(true);
            selectTimelv1to10.SetActive(false);
            selectTimelv11to20.SetActive(true);
        }
        // lv valentine
        if (indexValentine == 1)
        {
            buttonNextValentine.SetActive(true);
            buttonPreviewValentine.SetActive(false);
            selectValentinelv1to10.SetActive(true);
            selectValentinelv11to20.SetActive(false);
        }
        if (indexValentine == 2)
        {
            buttonNextValentine.SetActive(false);
            buttonPreviewValentine.SetActive(true);
            selectValentinelv1to10.SetActive(false);
            selectValentinelv11to20.SetActive(true);
        }

    }
    public void commingSoon()
    {
        popCommingSoon.SetActive(true);
        popSLM.SetActive(false);

    }
    public void btnPlay()
    {
        audioClick.Play();
        // Setting Bg to false marks mode select as open, so the next Escape or noThank closes it.
        // randomTip.Instance must exist in the scene.
        popSLM.SetActive(true);
        Bg = false;

        randomTip.Instance.RandomTip();



    }
    public void hallowen()
    {
        // If the companion app at listMoreApp[0] is installed, the mode is unlocked for good
        // before the check. Otherwise a saved 0 offers the rewarded video and a saved 1 opens
        // level select.
        if (checkInstall.CheckInstallPackage(ConstantSdk.listMoreApp[0].package_name))
        {
            PlayerPrefs.SetInt("OpenHalloween", 1);
            PlayerPrefs.Save();
        }
        int halloween = PlayerPrefs.GetInt("OpenHalloween");
        if (halloween == 0)
        {
            audioClick.Play();
            popVideoHalloween.SetActive(true);
            popSLM.SetActive(false);
        }
        if (halloween == 1)
        {
            audioClick.Play();
            popUpSLHallowen.SetActive(true);
            popSLM.SetActive(false);
        }
    }
    public void playHaloween()
    {
        audioClick.Play();
        // Checks readiness with no placement id, then shows the "rewardedVideo" placement. If no
        // ad is ready, the click only plays the sound. Unlocking happens in the callback, not
        // here.
        if (Advertisement.IsReady())
        {
            Advertisement.Show("rewardedVideo", new ShowOptions()
            {
                resultCallback = HandleHalloweenAdResult
            });
        }
    }
    void HandleHalloweenAdResult(ShowResult result)
    {
        // Only Finished unlocks. Skipped or Failed leave the video popup open and the pref at 0.
        if (result == ShowResult.Finished)
        {
            PlayerPrefs.SetInt("OpenHalloween", 1);
            PlayerPrefs.Save();
            popUpSLHallowen.SetActive(true);
            popVideoHalloween.SetActive(false);
            Debug.Log(" da xem het");
        }

    }
    public void installmoreGameHalloween()
    {
        // Only closes the offer. The unlock comes from the install check the next time hallowen()
        // runs.
        popVideoHalloween.SetActive(false);
    }

    public void valentine()
    {
        // Same flow as hallowen, using listMoreApp[2] and OpenValentine. Start never seeds
        // OpenValentine, so a missing key reads 0.
        if (checkInstall.CheckInstallPackage(ConstantSdk.listMoreApp[2].package_name))
        {
            PlayerPrefs.SetInt("OpenValentine", 1);
            PlayerPrefs.Save();
        }
        int valentine = PlayerPrefs.GetInt("OpenValentine");
        if (valentine == 0)
        {
            audioClick.Play();
            popUpViedeovalentine.SetActive(true);
            popSLM.SetActive(false);
        }
        if (valentine == 1)
        {
            audioClick.Play();
            popUpValentine.SetActive(true);
            popSLM.SetActive(false);
        }
    }
    public void playValentine()
    {
        audioClick.Play();
        if (Advertisement.IsReady())
        {
            Advertisement.Show("rewardedVideo", new ShowOptions()
            {
                resultCallback = HandleValentineAdResult
            });
        }
    }
    void HandleValentineAdResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            PlayerPrefs.SetInt("OpenValentine", 1);
            PlayerPrefs.Save();
            popUpValentine.SetActive(true);
            popUpViedeovalentine.SetActive(false);
            Debug.Log(" da xem het");
        }

    }
    public void intsallmoreGameValentine()
    {
        popUpViedeovalentine.SetActive(false);
    }

    public void noThank()
    {
        // Back-button counterpart of the Escape branch. From a mode submenu it returns to mode
        // select, and from mode select it closes it. Unlike Escape, it leaves the shop popup alone
        // and never opens the exit prompt.
        audioClick.Play();
        if (!popSLM.activeInHierarchy && !Bg)
        {
            popSLM.SetActive(true);
            popUpSLHallowen.SetActive(false);
            popUpSLNormal.SetActive(false);
            popVideoHalloween.SetActive(false);
            popUpSLEasy.SetActive(false);
            popCommingSoon.SetActive(false);
            popSLNoel.SetActive(false);
            popOpenNor.SetActive(false);
            popOpenNoelMap.SetActive(false);
            popVideoNoel.SetActive(false);
            popUptime.SetActive(false);
            popUpValentine.SetActive(false);
            popUpViedeovalentine.SetActive(false);
            popOpenTimeMode.SetActive(false);
        }
        else if (!Bg && popSLM.activeInHierarchy)
        {
            popSLM.SetActive(false);
            Bg = true;
        }

    }

    public void backShop()
    {
        audioClick.Play();
        // Closes the shop and sets Bg to true without checking whether another layer is still
        // open.
        popUpShop.SetActive(false);
        Bg = true;
    }
    public void btnBack()
    {
        audioClick.Play();
    }
    public void normal()
    {
        audioClick.Play();
        // CanOpenNormalMode becomes 1 in Start once easy-mode progress reaches 46. Until then the
        // lock notice is shown.
        if (PlayerPrefs.GetInt("CanOpenNormalMode") == 0)
        {
            popOpenNor.SetActive(true);
            popSLM.SetActive(false);
        }
        if (PlayerPrefs.GetInt("CanOpenNormalMode") == 1)
        {
            popUpSLNormal.SetActive(true);
            popSLM.SetActive(false);

        }
    }
    public void easy()
    {
        audioClick.Play();
        popUpSLEasy.SetActive(true);
        popSLM.SetActive(false);
    }
    public void noel()
    {
        audioClick.Play();
        // Uses the companion app at listMoreApp[1]. Here the click sound plays before the check,
        // whatever the outcome.
        if (checkInstall.CheckInstallPackage(ConstantSdk.listMoreApp[1].package_name))
        {
            PlayerPrefs.SetInt("OpenNoelMap", 1);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("OpenNoelMap") == 0)
        {
            popVideoNoel.SetActive(true);
            popSLM.SetActive(false);
        }
        if (PlayerPrefs.GetInt("OpenNoelMap") == 1)
        {
            popSLM.SetActive(false);
            popSLNoel.SetActive(true);
        }
    }
    public void playNoel()
    {
        audioClick.Play();
        if (Advertisement.IsReady())
        {
            Advertisement.Show("rewardedVideo", new ShowOptions()
            {
                resultCallback = HandleNoelAdResult
            });
        }
    }
    void HandleNoelAdResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            PlayerPrefs.SetInt("OpenNoelMap", 1);
            PlayerPrefs.Save();
            popSLNoel.SetActive(true);
            popVideoNoel.SetActive(false);
            Debug.Log(" da xem het");
        }

    }
    public void installmoreGameNoel()
    {
        popVideoNoel.SetActive(false);
    }

    public void timeMap()
    {
        audioClick.Play();
        // Start never seeds CanOpenTimeMode, so it reads 0 and shows the lock notice until easy
        // progress reaches 46.
        if (PlayerPrefs.GetInt("CanOpenTimeMode") == 0)
        {
            popOpenTimeMode.SetActive(true);
            popSLM.SetActive(false);
        }
        if (PlayerPrefs.GetInt("CanOpenTimeMode") == 1)
        {
            popUptime.SetActive(true);
            popSLM.SetActive(false);
        }
    }
    public void winlv20Easy()
    {
        popOpenTimeMode.SetActive(false);
    }

    public void btnNextEasy()
    {
        audioClick.Play();
        indexEasy += 1;
    }
    public void btnPreviewEasy()
    {
        audioClick.Play();
        indexEasy -= 1;
    }

    public void btnNextNoel()
    {
        audioClick.Play();
        indexNoel += 1;
    }
    public void btnPreviewNoel()
    {
        audioClick.Play();
        indexNoel -= 1;
    }

    public void btnNext()
    {
        audioClick.Play();
        index += 1;
    }
    public void btnPreview()
    {
        audioClick.Play();
        index -= 1;
    }
    public void btnNextHalloween()
    {
        audioClick.Play();
        indexHalloween += 1;
    }
    public void btnPreviewHalloween()
    {
        audioClick.Play();
        indexHalloween -= 1;
    }

    public void btnNexTime()
    {
        audioClick.Play();
        indexTime += 1;
    }
    public void btnPreviewTime()
    {
        audioClick.Play(0);
        indexTime -= 1;
    }

    public void btnNextValentine()
    {
        audioClick.Play();
        indexValentine += 1;
    }
    public void btnPreviewValentine()
    {
        audioClick.Play(0);
        indexValentine -= 1;
    }

    public void Shop()
    {
        audioClick.Play();
        popUpShop.SetActive(true);
        // Bg set to false lets Escape close the shop.
        Bg = false;
    }
    public void Rate()
    {
        audioClick.Play();
        Bg = false;
        popRate.SetActive(true);
    }
    // join map game
    public void lv1()
    {
        // Each first-level entry costs 2 stamina, deducted and saved before the scene loads. For
        // stamina 5 the player enters with 3 left. With 0 or 1, Stamina.Instance.popOutStamina
        // opens instead. Scenes load by build index, so reordering the build list changes which
        // scene opens.
        audioClickLv.Play();
        if (PlayerPrefs.GetInt("stamina") >= 2)
        {
            PlayerPrefs.SetInt("stamina", PlayerPrefs.GetInt("stamina") - 2);
            PlayerPrefs.Save();
            SceneManager.LoadScene(2);
        }
        else
        {
            Stamina.Instance.popOutStamina.SetActive(true);
        }
    }

    public void lv1haloween()
    {
        // Same stamina check as lv1. The other modes differ only in build index: 27, 37, 57, 102
        // and 122.
        audioClickLv.Play();
        if (PlayerPrefs.GetInt("stamina") >= 2)
        {
            PlayerPrefs.SetInt("stamina", PlayerPrefs.GetInt("stamina") - 2);
            PlayerPrefs.Save();
            SceneManager.LoadScene(27);
        }
        else
        {
            Stamina.Instance.popOutStamina.SetActive(true);
        }
    }

    public void lv1EasyMode()
    {
        audioClickLv.Play();
        if (PlayerPrefs.GetInt("stamina") >= 2)
        {
            PlayerPrefs.SetInt("stamina", PlayerPrefs.GetInt("stamina") - 2);
            PlayerPrefs.Save();
            SceneManager.LoadScene(37);
        }
        else
        {
            Stamina.Instance.popOutStamina.SetActive(true);
        }
    }

    public void lv1NoelMode()
    {
        audioClickLv.Play();
        if (PlayerPrefs.GetInt("stamina") >= 2)
        {
            PlayerPrefs.SetInt("stamina", PlayerPrefs.GetInt("stamina") - 2);
            PlayerPrefs.Save();
            SceneManager.LoadScene(57);
        }
        else
        {
            Stamina.Instance.popOutStamina.SetActive(true);
        }
    }
    public void lv1TimeMode()
    {
        audioClickLv.Play();
        if (PlayerPrefs.GetInt("stamina") >= 2)
        {
            PlayerPrefs.SetInt("stamina", PlayerPrefs.GetInt("stamina") - 2);
            PlayerPrefs.Save();
            SceneManager.LoadScene(102);
        }
        else
        {
            Stamina.Instance.popOutStamina.SetActive(true);
        }
    }
    public void lv1ValentineMode()
    {
        audioClickLv.Play();
        if (PlayerPrefs.GetInt("stamina") >= 2)
        {
            PlayerPrefs.SetInt("stamina", PlayerPrefs.GetInt("stamina") - 2);
            PlayerPrefs.Save();
            SceneManager.LoadScene(122);
        }
        else
        {
            Stamina.Instance.popOutStamina.SetActive(true);
        }
    }



    public void quitGame()
    {
        audioClick.Play();
        Application.Quit();
    }
    public void Xquitgame()
    {
        audioClick.Play();
        // Dismisses the exit prompt that Update opens.
        popMoreGameExit.SetActive(false);
    }
}
