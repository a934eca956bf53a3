/*
 * Tests the main menu. Start boots it with optional PlayerPrefs (key, value) pairs, and Run feeds
 * it taps, key presses, ad outcomes, app installs, remote flags and scene loads. For actions that
 * leave the app, Run returns text beginning "opened ...". The tests cover star-map seeding, level
 * unlocks, popup and Escape order, and map unlocks by install or finished video. They also cover
 * stamina cost, refill and shop, daily quests and reward boxes, remove-ads, the update check and
 * the more-games buttons. Scene 0 is the menu, scene 1 the shop, and scenes 27 and 57 the first
 * Halloween and Noel levels.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Billing;
using SDK.Api;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MenuStart_SeedsStarMapShowsRemoveAdsAndUnlocksSavedLevels()
    {
        // With snowFall off, the start button's snow child stays hidden.
        ConstantSdk.snowFall = false;
        Start(("saveScence", 5));
        // A fresh start seeds 140 zero entries, each followed by a comma, so the stored string
        // ends in a comma.
        Assert.Equal(string.Concat(Enumerable.Repeat("0,", 140)), PlayerPrefs.GetString("starMap"));
        Assert.False(Shown("star[0]"));
        Assert.False(Shown("buttonStartGame.snow"));
        Assert.True(Shown("buttonStartGame.btnRemoveAds"));
        Assert.True(BannerAdControl.hidden);
        // With saveScence at 5, buttonLV[3] is the last level button shown, and it has no clock.
        Assert.True(Shown("buttonLV[3]") && !Shown("clock[3]"));
        Assert.False(Shown("buttonLV[4]"));
        // Normal mode stays locked at this progress.
        Assert.Equal(0, Int("CanOpenNormalMode"));
    }

    [Fact]
    public void SavedStarsShowAndEasyProgressOf46OpensNormalAndTimeModes()
    {
        // Gives level 0 one star; "1,0," plus 138 more entries keeps the map at 140.
        PlayerPrefs.SetString("starMap", "1,0," + string.Concat(Enumerable.Repeat("0,", 138)));
        // Easy progress of 46 shows buttonLVE[9] but not [10], and lets the normal and time
        // buttons open their level lists instead of the lock popups seen on a fresh start.
        Start(("saveScenceEasyMode", 46));
        Assert.True(Shown("star[0]") && !Shown("star[1]"));
        Assert.True(Shown("buttonLVE[9]") && !Shown("buttonLVE[10]"));
        Run("tap buttonStartGame normal");
        Assert.True(Shown("buttonStartGame.popUpSLNormal"));
        Run("tap buttonStartGame noThank", "tap buttonStartGame timeMap");
        Assert.True(Shown("buttonStartGame.popUptime"));
    }

    [Fact]
    public void Navigation_PlayEscapeAndExitPopup()
    {
        Start();
        Run("tap buttonStartGame btnPlay");
        Assert.True(Shown("buttonStartGame.popSLM"));
        // The tip label is filled as soon as mode select opens.
        Assert.StartsWith("Tip : Tip ", Text("randomTip.textTip"));
        Run("tap buttonStartGame easy");
        Assert.True(Shown("buttonStartGame.popUpSLEasy") && !Shown("buttonStartGame.popSLM"));
        // The remove-ads popup is open at start: Escape closes it alone.
        Run("press Escape", "frames 1");
        Assert.False(Shown("popRemoveds"));
        Assert.True(Shown("buttonStartGame.popUpSLEasy"));
        Run("press Escape", "frames 1");
        Assert.True(Shown("buttonStartGame.popSLM") && !Shown("buttonStartGame.popUpSLEasy"));
        // The first Escape closes mode select; the second, at the menu root, opens the exit popup.
        Run("press Escape", "frames 1", "press Escape", "frames 1");
        Assert.False(Shown("buttonStartGame.popSLM"));
        Assert.True(Shown("buttonStartGame.popMoreGameExit"));
        Run("tap buttonStartGame Xquitgame");
        Assert.False(Shown("buttonStartGame.popMoreGameExit"));
        Run("tap buttonStartGame quitGame");
        // quitGame asks the application to quit.
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void ShopRateAndComingSoonCloseBackToTheMenu()
    {
        Start();
        // The remove-ads popup shown at start is dismissed first.
        Run("tap popRemoveds btnX", "tap buttonStartGame Shop");
        Assert.True(Shown("buttonStartGame.popUpShop"));
        Run("tap buttonStartGame backShop", "tap buttonStartGame Rate");
        Assert.False(Shown("buttonStartGame.popUpShop"));
        Run("press Escape", "frames 1");
        // Escape closes the rate popup without opening the exit popup.
        Assert.False(Shown("buttonStartGame.popRate") || Shown("buttonStartGame.popMoreGameExit"));
        Run("tap buttonStartGame btnPlay", "tap buttonStartGame commingSoon", "tap buttonStartGame noThank");
        // noThank on the coming-soon popup leaves mode select open.
        Assert.True(Shown("buttonStartGame.popSLM") && !Shown("buttonStartGame.popCommingSoon"));
    }

    [Fact]
    public void LevelSelectPages_TurnAndShowTheirArrows()
    {
        Start();
        // The first page has no previous arrow.
        Assert.True(Shown("buttonStartGame.selectlv1to10") && !Shown("buttonStartGame.buttonP"));
        Run("tap buttonStartGame btnNext", "tap buttonStartGame btnNext");
        Assert.True(Shown("buttonStartGame.selectlv21to30") && !Shown("buttonStartGame.selectlv11to20"));
        // Two pages on, the last page hides the next arrow and the earlier page.
        Assert.False(Shown("buttonStartGame.buttonN"));
        Run("tap buttonStartGame btnPreview");
        Assert.True(Shown("buttonStartGame.buttonN") && Shown("buttonStartGame.buttonP"));
        Run("tap buttonStartGame btnNextValentine");
        // The Valentine list pages on its own, and its second page hides its next arrow.
        Assert.True(Shown("buttonStartGame.selectValentinelv11to20") && !Shown("buttonStartGame.buttonNextValentine"));
    }

    [Fact]
    public void MapUnlock_PartnerAppInstalledOpensHalloweenForGood()
    {
        Start();
        Run("tap buttonStartGame btnPlay", "tap buttonStartGame hallowen");
        Assert.True(Shown("buttonStartGame.popVideoHalloween"));
        // Once the partner app counts as installed, the Halloween button goes straight to level
        // select and stores OpenHalloween as 1.
        Run("tap buttonStartGame installmoreGameHalloween", "install com.partner.halloween", "tap buttonStartGame hallowen");
        Assert.False(Shown("buttonStartGame.popVideoHalloween"));
        Assert.True(Shown("buttonStartGame.popUpSLHallowen"));
        Assert.Equal(1, Int("OpenHalloween"));
    }

    [Fact]
    public void MapUnlock_OnlyAFinishedVideoOpensNoelAndValentine()
    {
        Start();
        // A skipped video leaves the Noel map locked and its video popup open.
        Run("tap buttonStartGame noel", "ad skipped", "tap buttonStartGame playNoel");
        Assert.True(Shown("buttonStartGame.popVideoNoel"));
        // A finished video is not enough while no ad is ready.
        Run("ad finished", "ad notready", "tap buttonStartGame playNoel");
        Assert.Equal(0, Int("OpenNoelMap"));
        Run("ad ready", "tap buttonStartGame playNoel");
        Assert.True(Shown("buttonStartGame.popSLNoel") && !Shown("buttonStartGame.popVideoNoel"));
        // With the ad still finished and ready, Valentine opens on its first play tap.
        Run("tap buttonStartGame valentine", "tap buttonStartGame playValentine");
        Assert.Equal(1, Int("OpenValentine"));
    }

    [Fact]
    public void MapUnlock_NormalAndTimeLockedBeforeEasyProgress()
    {
        Start();
        Run("tap buttonStartGame normal");
        Assert.True(Shown("buttonStartGame.popOpenNor") && !Shown("buttonStartGame.popUpSLNormal"));
        Run("tap buttonStartGame timeMap");
        Assert.True(Shown("buttonStartGame.popOpenTimeMode"));
        // winlv20Easy closes the time-mode lock popup.
        Run("tap buttonStartGame winlv20Easy");
        Assert.False(Shown("buttonStartGame.popOpenTimeMode"));
    }

    [Fact]
    public void EnterLevel_CostsTwoStaminaOrOpensOutOfStamina()
    {
        Start(("stamina", 3));
        Run("tap buttonStartGame lv1NoelMode");
        // Three stamina buys the Noel level: scene 57 loads and 1 point is left, so entry costs
        // two.
        Assert.Equal(57, Engine.ActiveScene);
        Assert.Equal(1, Int("stamina"));
        // The restart's catch-up adds one point: 0 becomes 1.
        Start(("stamina", 0));
        Run("tap selectLevel selectLV");
        Assert.Equal(0, Engine.ActiveScene);
        // With too little stamina the scene stays on the menu and the out-of-stamina popup opens.
        Assert.True(Shown("buystaminaxx"));
        Assert.Equal(1, Int("stamina"));
    }

    [Fact]
    public void StaminaRefill_OfflineCatchUpAndLabels()
    {
        PlayerPrefs.SetString("lasttime", DateTime.UtcNow.AddMinutes(-10).ToString(CultureInfo.InvariantCulture));
        Start(("stamina", 5), ("gold", 70), ("skiplevel", 2));
        // Ten minutes away raises 5 to 9, and the label shows the 30 cap.
        Assert.Equal(9, Int("stamina"));
        Assert.Equal("9/30", Text("loadStamina.textStamina"));
        Assert.Equal("70", Text("loadStamina.textGold"));
        Assert.Equal("2", Text("textSkip"));
    }

    [Fact]
    public void StaminaRefill_CappedAt30AndKeptAbove()
    {
        PlayerPrefs.SetString("lasttime", DateTime.UtcNow.AddDays(-2).ToString(CultureInfo.InvariantCulture));
        Start(("stamina", 29));
        // Two days away stops at 30, while a stored 45 stays at 45.
        Assert.Equal(30, Int("stamina"));
        Start(("stamina", 45));
        Assert.Equal(45, Int("stamina"));
    }

    [Fact]
    public void StaminaRefill_OnePointWhenThreeMinutesAreUpNotBefore()
    {
        Start(("stamina", 4));
        // Sets the private lasttime field by reflection so the test controls when the next point
        // is due.
        var due = typeof(Stamina).GetField("lasttime", BindingFlags.NonPublic | BindingFlags.Instance);
        due.SetValue(Stamina.Instance, DateTime.UtcNow.AddSeconds(30));
        Run("frames 1");
        // With the due time 30 seconds ahead, nothing is added.
        Assert.Equal(4, Int("stamina"));
        due.SetValue(Stamina.Instance, DateTime.UtcNow.AddSeconds(-1));
        Run("frames 2");
        // Once the due time has passed, one point is added.
        Assert.Equal(5, Int("stamina"));
    }

    [Fact]
    public void StaminaShop_GoldPacksAndTheNotEnoughGoldPopup()
    {
        Start(("gold", 2400));
        Run("open buyStamina", "tap buyStamina stamina 0");
        // Pack 0 takes 400 gold (2400 to 2000) and counts one purchase.
        Assert.Equal((2000, 3, 1), (Int("gold"), Int("stamina"), Int("buyStamina")));
        Run("tap buyStamina stamina 2");
        Assert.True(Shown("buyStamina.popGold"));
        // Pack 2 costs more than the 2000 left, so the not-enough-gold popup opens and stamina is
        // unchanged.
        Assert.Equal(3, Int("stamina"));
        Run("tap buyStamina xGold", "tap buyStamina stamina 1");
        // Pack 1 costs exactly 2000 and adds 15 points, taking stamina from 3 to 18.
        Assert.Equal((0, 18), (Int("gold"), Int("stamina")));
        Assert.False(Shown("buyStamina.popGold"));
    }

    [Fact]
    public void StaminaShop_OneFreeStaminaThenACountdown()
    {
        Start();
        Run("open buyStamina", "tap buyStamina stamina 3", "tap buyStamina stamina 3", "frames 1");
        // A second free tap in a row adds nothing, and the label then counts down from two or
        // three minutes.
        Assert.Equal(1, Int("stamina"));
        Assert.Matches("^0[23] : [0-5][0-9]$", Text("buyStamina.textFree"));
    }

    [Fact]
    public void OutOfStamina_CloseVideoAndShop()
    {
        Start();
        // After a skipped video, okOutStamina grants nothing.
        Run("tap buttonStartGame lv1", "ad skipped", "tap buystaminaxx okOutStamina");
        Assert.Equal(0, Int("stamina"));
        Run("ad finished", "tap buystaminaxx okOutStamina");
        // After a finished video, okOutStamina grants two points.
        Assert.Equal(2, Int("stamina"));
        Run("tap buystaminaxx xOutStamina");
        Assert.False(Shown("buystaminaxx"));
        Run("tap buttonStartGame lv1haloween");
        // Those two points are enough to enter the first Halloween level, scene 27.
        Assert.Equal(27, Engine.ActiveScene);
        Run("load 0", "tap selectLevel selectLV", "tap buystaminaxx goShop");
        // goShop moves to the shop scene.
        Assert.Equal(1, Engine.ActiveScene);
    }

    /// <summary>
    /// Stamps today's date so Start keeps the quest picks preset by the test instead of rolling new
    /// ones.
    /// </summary>
    static void RolledToday() => PlayerPrefs.SetString("lastQuest", DateTime.Today.ToString(CultureInfo.InvariantCulture));

    [Fact]
    public void DailyQuests_RollOnFirstStartKeepOnSecondResetNextDay()
    {
        Start();
        var rolled = (Int("nhanQuestE"), Int("nhanQuestN"), Int("nhanQuestH"));
        // The hard pick falls in 0–13, and today's date is stored.
        Assert.InRange(rolled.Item3, 0, 13);
        Assert.Equal(DateTime.Today, Convert.ToDateTime(PlayerPrefs.GetString("lastQuest"), CultureInfo.InvariantCulture));
        Assert.StartsWith("Hard detail ", Text("UIQuest.textDetailQuestH"));
        Start(("win", 3));
        Assert.Equal(3, Int("win"));
        // A second start on the same day keeps both the picks and the win count.
        Assert.Equal(rolled, (Int("nhanQuestE"), Int("nhanQuestN"), Int("nhanQuestH")));
        PlayerPrefs.SetString("lastQuest", DateTime.Today.AddDays(-1).ToString(CultureInfo.InvariantCulture));
        Start(("questE", 2));
        // A stored date from yesterday makes Start clear the win count and the easy quest's
        // progress.
        Assert.Equal((0, 0), (Int("win"), Int("questE")));
    }

    [Fact]
    public void DailyQuests_ProgressClaimAndTheAllThreeBonus()
    {
        RolledToday();
        Start(("nhanQuestE", 0), ("nhanQuestN", 6), ("nhanQuestH", 8), ("collectBLueDiamond", 5), ("win", 4));
        // Easy quest 0 counts blue diamonds against 4, so 5 shows as "5/4" and can be claimed;
        // hard quest 8 counts wins against 7.
        Assert.Equal("5/4", Text("UIQuest.textQuestE"));
        Assert.True(Shown("btnClaim[0]") && !Shown("btnGo[0]") && Shown("btnClaim[1]"));
        Assert.Equal("4/7", Text("UIQuest.textQuestH"));
        Assert.False(Shown("btnClaim[2]"));
        Run("tap UIQuest BtnClaim 0", "tap UIQuest BtnClaim 1");
        // Claiming easy and normal gives 400 gold and 3 points in total.
        Assert.Equal((400, 3), (Int("gold"), Int("point")));
        Assert.True(Shown("textClear[0]") && !Shown("btnClaim[0]"));
        Run("tap UIQuest BtnClaim 2");
        // The third claim adds 500 gold and 5 points, and at 8 points box[0] is shown.
        Assert.Equal((900, 8), (Int("gold"), Int("point")));
        Assert.True(Shown("box[0]") && !Shown("box[1]"));
    }

    [Fact]
    public void DailyQuests_GoClosesThePanelAndRoutesBySelector()
    {
        RolledToday();
        Start(("nhanQuestE", 8), ("nhanQuestN", 9), ("nhanQuestH", 10));
        Run("open Stamina.popDaily", "tap UIQuest BtnGo 0");
        Assert.False(Shown("Stamina.popDaily"));
        // Quest 8's Go closes the daily panel and opens the stamina shop.
        Assert.True(Shown("buyStamina"));
        Run("tap UIQuest BtnGo 1");
        // Quest 9's Go counts an ad watch, and the panel's own watchAds button counts another.
        Assert.Equal(1, Int("watchAds"));
        Run("tap dailyMission watchAds");
        Assert.Equal(2, Int("watchAds"));
        PlayerPrefs.SetInt("nhanQuestH", 9);
        Run("tap UIQuest BtnGo 2");
        // With hard set to 9, Go opens mode select.
        Assert.True(Shown("buttonStartGame.popSLM"));
    }

    [Fact]
    public void DailyQuests_RewardBoxesPayOnceAndTheLastStartsTheCycleAgain()
    {
        Start(("point", 44), ("boxQua0", 1));
        Run("tap dailyMission hopQua 0", "tap dailyMission hopQua 3");
        // Box 0 is already marked paid, and 44 points alone do not open box 3, so gold stays 0.
        Assert.Equal(0, Int("gold"));
        Run("tap UIQuest BtnClaim 0");
        Assert.True(Shown("box[1]") && Shown("box[2]") && Shown("box[3]") && !Shown("box[0]"));
        Run("tap dailyMission hopQua 2");
        // After the claim, box 2 brings gold to 3100 and grants one skip.
        Assert.Equal((3100, 1), (Int("gold"), Int("skiplevel")));
        Assert.True(Shown("panelbox[2]") && !Shown("box[2]"));
        Run("tap dailyMission okPanelBox 2", "tap dailyMission hopQua 3");
        // The last box adds 5000 gold and two skips.
        Assert.Equal((8100, 3), (Int("gold"), Int("skiplevel")));
        // It also resets the points and box flags, so the cycle starts over.
        Assert.Equal((0, 0, 0), (Int("point"), Int("boxQua0"), Int("boxQua3")));
        Assert.False(Shown("panelbox[2]") || Shown("box[1]"));
    }

    [Fact]
    public void RemoveAds_RefusedUnpaidAndHiddenOnceBought()
    {
        Start();
        Assert.True(Shown("popRemoveds.popRemove") && !Shown("popRemoveds.popRemoveSale"));
        Run("tap popRemoveds BuyRemoveAds");
        // Without a paid store, buying closes the popup but records no purchase.
        Assert.False(Shown("popRemoveds"));
        Assert.Equal(0, Int("buyRemoveAds"));
        Store.paid = true;
        Run("load 0", "tap popRemoveds BuyRemoveAdsSale", "load 0");
        // After a paid sale purchase and a reload, neither the popup nor the menu's remove-ads
        // button shows.
        Assert.False(Shown("popRemoveds") || Shown("buttonStartGame.btnRemoveAds"));
    }

    [Fact]
    public void RemoveAds_SaleOfferByRemoteFlag()
    {
        Start();
        Run("remote RemoveAdsSale true", "load 0");
        // The remote flag takes effect on reload and swaps in the sale variant.
        Assert.True(Shown("popRemoveds.popRemoveSale") && !Shown("popRemoveds.popRemove"));
    }

    [Fact]
    public void UpdateCheck_NewerRemoteVersionShowsThePopup()
    {
        Start();
        Assert.False(Shown("checkVersionGame.popUpdate"));
        Run("remote snowFall false", "remote UpdateVersion 53", "load 0");
        // After reload the remote values are stored in ConstantSdk, and version 53 counts as
        // newer.
        Assert.Equal((53, false), (ConstantSdk.updateVersion, ConstantSdk.snowFall));
        Assert.True(Shown("checkVersionGame.popUpdate"));
        Assert.Contains("opened https://", Run("tap checkVersionGame updateVerSion"));
    }

    [Fact]
    public void MoreGames_IconDownloadedAndPageOpened()
    {
        Start();
        Run("frames 1");
        // After one frame the second button shows a downloaded icon 64 pixels wide.
        Assert.Equal(64, Script<installmoreGame>().btn_mg2.sprite.texture.width);
        Assert.Equal("opened market://details?id=com.partner.halloween", Run("tap installmoreGame.btn_mg1"));
        var list = ConstantSdk.listMoreApp;
        // With no app list the first button opens a web page instead; listMoreApp is static, so
        // finally restores it for later tests.
        ConstantSdk.listMoreApp = null;
        try
        {
            Run("load 0");
            Assert.StartsWith("opened https://", Run("tap installmoreGame.btn_mg1"));
        }
        finally { ConstantSdk.listMoreApp = list; }
    }

    [Fact]
    public void ShopScene_ComboDetailOpensOnlyWhilePressed()
    {
        Level(1);
        Run("tap testScrollview btn");
        // A tap alone does not open the combo detail; it opens only while the view is held.
        Assert.False(Shown("shopController.detailCombo2"));
        Run("hold testScrollview", "tap testScrollview btn");
        Assert.True(Shown("shopController.detailCombo2"));
    }
}
