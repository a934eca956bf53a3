/*
 * Drives gameplay scenes by number: each test loads a level and feeds Run text commands such as
 * trigger, collide, tap, event and frames. It then checks positions, animator flags, HUD text and
 * PlayerPrefs counters. Objects are found by name; children are written as parent.child, and
 * spawned copies carry the "(Clone)" suffix. On level 2 the diamonds gate the door, and the door
 * gates the win that the pets react to.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play
{
    /// <summary>
    /// Matches names exactly, so spawned effects must be asked for as "heartEffect(Clone)" or
    /// "EffectStar(Clone)".
    /// </summary>
    static int Count(string name) => Engine.Objects.Count(o => o.name == name);
    static Vector3 At(string name) => Obj(name).transform.position;
    static bool Anim(string name, string flag) => Obj(name).GetComponent<Animator>().GetBool(flag);

    /// <summary>
    /// Icegirl takes both blue diamonds and fireboy the red one, which leaves level 2 with both
    /// blueOK and redOK set.
    /// </summary>
    void TakeEveryDiamond() => Run("trigger diamondBlue icegirl enter", "trigger diamondTwo icegirl enter", "trigger diamondRed fireboy enter");

    [Fact]
    public void Diamonds_CountedTakenByTheirColourAndTotalled()
    {
        Level(2);
        var kc = KCblueText.Instance;
        // Level 2 starts needing two of each colour, and the HUD label pads the count with a
        // leading space.
        Assert.Equal((2, 2, " 2"), (kc.kcBl, kc.kcRe, Text("KCblueText.textBl")));
        Run("trigger diamondBlue fireboy enter", "trigger diamondRed icegirl enter");
        Assert.Equal((2, 2), (kc.kcBl, kc.kcRe));
        Assert.NotNull(Obj("diamondBlue"));
        var ice = Obj("icegirl").GetComponent<Collider2D>();
        // SendMessage calls OnTriggerEnter2D on the diamond's components, passing icegirl's
        // collider as the argument.
        Obj("diamondBlue").SendMessage("OnTriggerEnter2D", ice);
        Run("trigger diamondBlue icegirl enter", "trigger diamondTwo icegirl enter");
        Assert.Null(Obj("diamondBlue"));
        // After these steps the blue count is 0 and the red label reads " 1".
        Assert.Equal((0, 1, " 1"), (kc.kcBl, kc.kcRe, Text("KCblueText.textRe")));
        Assert.True(kc.blueOK && !kc.redOK);
        Run("trigger diamondRed fireboy enter");
        Assert.True(kc.redOK);
        // The saved totals record two diamonds per colour on this level.
        Assert.Equal((2, 2), (Int("collectBLueDiamond"), Int("collectRedDiamond")));
    }

    [Fact]
    public void Door_BothCharactersWithTheirColoursWinTheLevelOnce()
    {
        Level(2);
        TakeEveryDiamond();
        // One character at the door is not enough; the frames let the update loop check the door.
        Run("trigger door fireboy stay", "frames 2");
        Assert.False(InputManager.manager.win);
        Run("trigger door icegirl stay", "frames 5");
        Assert.True(InputManager.manager.win);
        // With both characters at the door the win counter reaches 1 and one heart effect spawns.
        Assert.Equal((1, 1), (Int("win"), Count("heartEffect(Clone)")));
        Run("trigger door icegirl exit");
        Assert.False(openDoorVa.openVa);
        Run("trigger door icegirl stay", "frames 2");
        Assert.True(openDoorVa.openVa);
        // Leaving and re-entering reopens the door but grants no second win and no second heart.
        Assert.Equal((1, 1), (Int("win"), Count("heartEffect(Clone)")));
    }

    [Fact]
    public void Door_StaysShutUntilBothColoursAreComplete()
    {
        Level(2);
        // Blue is complete but red still lacks its diamond, so the door stays shut.
        Run("trigger diamondBlue icegirl enter", "trigger diamondTwo icegirl enter");
        Run("trigger door fireboy stay", "trigger door icegirl stay", "frames 2");
        Assert.False(openDoorVa.openVa || InputManager.manager.win);
        Assert.Equal(0, Count("heartEffect(Clone)"));
    }

    [Fact]
    public void Switch_SwapsHudAndAvatarWithOneStarPerSwitch()
    {
        // Scene 57 starts with fireboy: red HUD sprite, boy avatar, red background and one star
        // already spawned.
        Level(57);
        var hud = Script<changeImage>();
        Assert.Equal("red2", KCblueText.Instance.imaRed.sprite.name);
        Assert.Same(hud.ima1.sprite, hud.GetComponent<Image>().sprite);
        Assert.True(Shown("changeImage.avaBoy") && Shown("changeBackGround.ImaRed"));
        Assert.Equal(1, Count("EffectStar(Clone)"));
        Run("tap InputManager changePlayer", "frames 3");
        Assert.Same(hud.ima2.sprite, hud.GetComponent<Image>().sprite);
        Assert.True(Shown("changeImage.avaGirl") && !Shown("changeImage.avaBoy") && Shown("changeBackGround.ImaBlue"));
        Assert.Equal(2, Count("EffectStar(Clone)"));
        // Last picks the newest star, which appears where the newly chosen character stands.
        Assert.Equal(At("icegirl"), Engine.Objects.Last(o => o.name == "EffectStar(Clone)").transform.position);
    }

    [Fact]
    public void Pets_FollowTheirPointsFaceThemAndCelebrateAWin()
    {
        Level(2);
        Run("frames 10");
        // After ten frames pet0 is mirrored and walking on the left, and pet1 is on the right.
        Assert.True(At("pet0").x < 0 && At("pet1").x > 0);
        Assert.Equal(-1, Obj("pet0").transform.localScale.x);
        Assert.True(Anim("pet0", "isMove"));
        Run("frames 300");
        // Given time, pet0 settles on fireboy's posF point and stops walking; pet2 follows the
        // posFI point of whichever character is active.
        Assert.Equal(At("fireboy.posF"), At("pet0"));
        Assert.False(Anim("pet0", "isMove"));
        Assert.Equal(At("fireboy.posFI"), At("pet2"));
        Run("tap InputManager changePlayer", "frames 300");
        Assert.Equal(At("icegirl.posFI"), At("pet2"));
        TakeEveryDiamond();
        Run("trigger door fireboy stay", "trigger door icegirl stay", "frames 1");
        // On a win pet0 snaps to fireboy, and all three pets set isVic.
        Assert.Equal(At("fireboy"), At("pet0"));
        Assert.True(Anim("pet0", "isVic") && Anim("pet1", "isVic") && Anim("pet2", "isVic"));
    }

    [Fact]
    public void TimeMode_CountsDownWarnsAndRunsOutIntoTimeUp()
    {
        Level(102);
        Assert.StartsWith("Time  01 :", Text("textTime"));
        // With eight seconds left the clock's warning animator turns on.
        textTime.TT.endTime = DateTime.UtcNow.AddSeconds(8);
        Run("frames 1");
        Assert.True(Obj("textTime").GetComponent<Animator>().enabled);
        Assert.False(Shown("InputManager.popTimeUp"));
        textTime.TT.endTime = DateTime.UtcNow.AddSeconds(-1);
        Run("frames 1");
        Assert.True(Shown("InputManager.popTimeUp"));
        // Past the end time the time-up popup opens and the label stops at 00 :00; once hidden by
        // hand, the popup does not reappear.
        Assert.Equal("Time  00 :00", Text("textTime"));
        Obj("InputManager.popTimeUp").SetActive(false);
        Run("frames 2");
        Assert.False(Shown("InputManager.popTimeUp"));
    }

    [Fact]
    public void TimeMode_ClockFreezesOnAWin()
    {
        Level(110);
        Run("frames 1");
        var shown = Text("textTime");
        InputManager.manager.win = true;
        // With win set, a new end time 40 seconds away leaves the label as it was.
        textTime.TT.endTime = DateTime.UtcNow.AddSeconds(40);
        Run("frames 1");
        Assert.Equal(shown, Text("textTime"));
    }

    [Fact]
    public void Mechanics_PatrolsFlipAtTheirEndsAndASpinnerTurns()
    {
        Level(2);
        Run("frames 99");
        // After 99 frames the patrol sits exactly on pos1 facing left, and the saw sits one unit
        // below pos2.
        Assert.Equal(At("patrol.pos1"), At("patrol"));
        Assert.Equal(-1, Obj("patrol").transform.localScale.x);
        Assert.Equal(At("saw.pos2").y - 1, At("saw").y, 3);
        var angle = Obj("spinner").transform.rotation.eulerAngles.z;
        Run("frames 10");
        Assert.True(At("patrol").x > -2);
        Assert.Equal(-1, Obj("patrol").transform.localScale.x);
        // Ten frames turn the spinner 50 degrees; the modulo matches eulerAngles' 0–360 range, so
        // a start angle of 340 gives 30.
        Assert.Equal((angle + 50) % 360, Obj("spinner").transform.rotation.eulerAngles.z, 3);
    }

    [Fact]
    public void Mechanics_EnemyFallsOnlyOnceItsTriggerIsTouched()
    {
        Level(2);
        Run("trigger enemyFall fireboy enter");
        Assert.NotNull(Obj("enemyFall"));
        Run("trigger enemy icegirl enter");
        Assert.True(Obj("enemy").GetComponent<TriggerEF>().fall);
        Run("trigger enemyFall fireboy enter");
        // enemyFall ignores fireboy until icegirl touches the enemy trigger and sets fall; after
        // that the same touch removes it.
        Assert.Null(Obj("enemyFall"));
    }

    [Fact]
    public void Mechanics_SnowballIsHeldThenThrownAndRespawned()
    {
        Level(2);
        Run("frames 1");
        var held = Obj("snowBall(Clone)");
        // The first frame spawns a snowball held under nemTuyet, with its script and collider
        // switched off.
        Assert.Same(Obj("nemTuyet").transform, held.transform.parent);
        Assert.False(held.GetComponent<snowBall>().enabled || held.GetComponent<CircleCollider2D>().enabled);
        // After the pNemTuyet event and 49 frames, the ball is unparented about two units left of
        // snowBall1.
        Run("event nemTuyet pNemTuyet", "frames 49");
        Assert.Null(held.transform.parent);
        Assert.Equal(At("nemTuyet.snowBall1").x - 2, held.transform.position.x, 1);
        Run("frames 210");
        // A new ball has spawned while the thrown one still exists, and fireboy's touch removes
        // one of them.
        Assert.Equal(2, Count("snowBall(Clone)"));
        Run("trigger snowBall(Clone) fireboy enter");
        Assert.Equal(1, Count("snowBall(Clone)"));
    }

    [Fact]
    public void Mechanics_FreezeMeltLiftAndChain()
    {
        Level(2);
        // After 60 frames of freezing, the snow's x scale is 2 and dongBang itself is hidden.
        Run("tap dongBang Freeze 1", "frames 60");
        Assert.Equal(2, Obj("dongBang.snow").transform.localScale.x);
        Assert.True(Shown("dongBang.snow") && !Shown("dongBang"));
        var melt = Obj("iceBienMat").GetComponent<Animator>();
        Run("collide iceBienMat fireboy stay", "event iceBienMat pBienMat");
        // Fireboy on the ice plus the pBienMat event start the melt and stop the animator; 360
        // frames later both are restored.
        Assert.True(melt.GetBool("isBienMat") && !melt.enabled);
        Run("frames 360");
        Assert.True(!melt.GetBool("isBienMat") && melt.enabled);
        Run("trigger phanLuc fireboy enter");
        Assert.Equal(3, Obj("fireboy").GetComponent<Rigidbody2D>().velocity.y);
        var y = At("xich").y;
        Assert.True(y > 0);
        // While stop touches dauxich the chain holds its height, and once stop leaves, the chain
        // rises again.
        Run("collide dauxich stop enter", "frames 10");
        Assert.Equal(y, At("xich").y);
        Run("collide dauxich stop exit");
        Assert.True(At("xich").y > y);
    }
}
