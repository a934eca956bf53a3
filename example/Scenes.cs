/*
 * Makes each scene's objects when Engine.LoadScene calls Build. Index 0 builds the menu, 1 builds
 * the shop, and any other index builds a level. Script makes one object per script, named after
 * the script type unless given a name. Add then runs the caller's setup before filling the fields
 * the setup left null. LoadScene holds its loading flag while Build runs, so no Awake happens as
 * objects are made. Setups can therefore wire objects to one another in any order, and every
 * active object wakes only once the whole scene exists.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene as its scene file would: a GameObject per script, the components its scripts
/// look up on themselves, and the inspector values. Every inspector reference left empty is filled
/// with a fresh object named owner.field (hidden when it is a GameObject, as popups start).
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Every index other than 0 and 1 builds a level, and indices 102 to 121 also get the timer
    /// text.
    /// </summary>
    public static void Build(int index)
    {
        if (index == 0) Menu();
        else if (index == 1) Shop();
        else Level(index);
    }

    static void Menu()
    {
        // This object is made first so the button script can point at it. Its popRemoveds script
        // is added further down, through Add, whose setup points the script's pop back at this
        // object.
        var sale = new GameObject("popRemoveds");
        // The popup object starts hidden and is handed to Stamina below.
        var outOfStamina = Script<buystaminaxx>("buystaminaxx", false).gameObject;
        Script<buttonStartGame>("buttonStartGame", true, b =>
        {
            b.popSale = sale;
            // Add never fills array fields, so every array these scripts read is built here.
            // Starmap's 140 entries stay null.
            b.Starmap = new string[140];
            // Many's third argument sets whether the entries start shown. Here the stars and level
            // buttons start hidden and the clocks start shown, as clock[0] to clock[28].
            b.star = Many("star", 140, false);
            b.clock = Many("clock", 29, true);
            b.buttonLV = Many("buttonLV", 29, false);
            b.clockH = Many("clockH", 19, true);
            b.buttonLVH = Many("buttonLVH", 19, false);
            b.clockE = Many("clockE", 29, true);
            b.buttonLVE = Many("buttonLVE", 29, false);
            b.clockNoel = Many("clockNoel", 19, true);
            b.buttonlvNoel = Many("buttonlvNoel", 19, false);
            b.clockTime = Many("clockTime", 19, true);
            b.buttonlvTime = Many("buttonlvTime", 19, false);
            b.clockValentine = Many("clockValentine", 19, true);
            b.buttonValentine = Many("buttonValentine", 19, false);
        });
        // The shop popup starts hidden and its object becomes Stamina's popBuyStamina.
        var shop = Script<buyStamina>("buyStamina", false).gameObject;
        Script<Stamina>("Stamina", true, s =>
        {
            s.popOutStamina = outOfStamina;
            s.popBuyStamina = shop;
            s.box = Many("box", 4, false);
        });
        Script<loadStamina>();
        // The Text goes on textSkip's own object.
        Script<textSkip>("textSkip", true, t => t.gameObject.AddComponent<Text>());
        Script<UIQuest>("UIQuest", true, q =>
        {
            q.btnGo = Many("btnGo", 3, true);
            q.btnClaim = Many("btnClaim", 3, false);
            q.textClear = Many("textClear", 3, false);
        });
        Script<dailyMission>("dailyMission", true, d =>
        {
            // Lines makes numbered placeholder texts, here Easy quest 0 to Easy quest 10.
            d.textQuestE = Lines("Easy quest", 11);
            d.textQuestN = Lines("Normal quest", 11);
            d.textQuestH = Lines("Hard quest", 14);
            d.textDetailE = Lines("Easy detail", 11);
            d.textDetailN = Lines("Normal detail", 11);
            d.textDetailH = Lines("Hard detail", 14);
            d.panelbox = Many("panelbox", 4, false);
        });
        Script<randomTip>("randomTip", true, r => r.tip = Lines("Tip", 11));
        // 52 equals the updateVersion in the SDK's ConstantSdk values.
        Script<checkVersionGame>("checkVersionGame", true, c => c.version = 52);
        Script<installmoreGame>("installmoreGame", true, m =>
        {
            // The setup sets this field, so Add's field pass skips it and its Image keeps no
            // sprite. The Button is added here by hand.
            m.btn_mg1 = Part<Image>("installmoreGame.btn_mg1");
            m.btn_mg1.gameObject.AddComponent<Button>();
        });
        // Add also works on an object that already exists. The object keeps the name popRemoveds,
        // so any fields Add fills are named popRemoveds.field.
        Add<popRemoveds>(sale, p => p.pop = sale);
        Script<selectLevel>("selectLevel", true, s =>
        {
            s.level = 3;
            // With a Button of its own, tap selectLevel with no method clicks it.
            s.gameObject.AddComponent<Button>();
        });
        Script<InputManager>();
        Script<REMOVEads>();
    }

    static void Shop()
    {
        // Add fills the shop scripts' null fields, so shopController's detailCombo2 becomes a
        // hidden object named shopController.detailCombo2.
        Script<shopController>();
        Script<testScrollview>();
        Script<buyStamina>();
        Script<loadStamina>();
    }

    static void Level(int index)
    {
        Script<KCblueText>();
        Script<KCwhiteText>();
        Script<KCRedText>("KCRedText", true, k => k.gameObject.AddComponent<Text>());
        // The fire character stands at x -3 and the ice character at x 3. Their pet points sit
        // beside them, with the shared point one unit up.
        Character<FireController>("fireboy", "Player", -3, f =>
        {
            f.posF = At("fireboy.posF", -4, 0);
            f.posFI = At("fireboy.posFI", -3, 1);
        });
        Character<IceController>("icegirl", "PlayerIce", 3, i =>
        {
            i.posI = At("icegirl.posI", 4, 0);
            i.posFI = At("icegirl.posFI", 3, 1);
        });
        Script<KimCuong>("diamondBlue", true, k => k.typeD = 0);
        Script<KimCuong>("diamondRed", true, k => k.typeD = 1);
        Script<KimCuong>("diamondTwo", true, k => k.typeD = 2);
        // Engine.Prefab takes the heart effect out of the scene, so it is never woken or stepped,
        // and Find cannot reach it.
        Script<openDoorVa>("door", true, d => d.heartEffect = Engine.Prefab(new GameObject("heartEffect")));
        Script<InputManager>();
        Script<changeBackGround>("changeBackGround", true, c =>
        {
            // Four blank sprites per colour, named red0 to red3 and blue0 to blue3.
            c.sprRed = Enumerable.Range(0, 4).Select(i => Blank("red" + i)).ToArray();
            c.sprblue = Enumerable.Range(0, 4).Select(i => Blank("blue" + i)).ToArray();
        });
        Script<changeImage>("changeImage", true, c =>
        {
            c.gameObject.AddComponent<Image>();
            c.EffectStar = Engine.Prefab(new GameObject("EffectStar"));
        });
        for (int i = 0; i < 3; i++)
        {
            int pet = i;
            // Three pets, pet0 to pet2, are numbered 0 to 2 and each gets an Animator.
            Script<petMove>("pet" + i, true, p =>
            {
                p.pet = pet;
                p.gameObject.AddComponent<Animator>();
            });
        }
        Script<enemeMove>("patrol", true, e =>
        {
            e.pos1 = At("patrol.pos1", -2, 0);
            e.pos2 = At("patrol.pos2", 2, 0);
        });
        Script<aroundMe>("saw", true, a =>
        {
            a.pos1 = At("saw.pos1", 0, -1);
            a.pos2 = At("saw.pos2", 0, 1);
        });
        var spinner = Script<aroundMe>("spinner", true, a => a.z = 5);
        // Add has already given the spinner points named spinner.pos1 and spinner.pos2. This line
        // clears both, while z stays 5.
        spinner.pos1 = spinner.pos2 = null;
        // The enemy is built first so that enemyFall's setup can be handed its object.
        var enemy = Script<TriggerEF>("enemy").gameObject;
        Script<enemyFall>("enemyFall", true, e => e.enemy = enemy);
        Script<nemTuyet>("nemTuyet", true, n =>
        {
            n.gameObject.AddComponent<Animator>();
            // Engine.Prefab takes the snowball out of the scene before its components are added.
            // Wake then skips the snowball because it is not in the scene, so only its clones from
            // Instantiate wake and run.
            var ball = Engine.Prefab(new GameObject("snowBall"));
            ball.AddComponent<snowBall>().index = -2;
            ball.AddComponent<CircleCollider2D>();
            n.snow = ball;
        });
        Script<dongBang>("dongBang", true, d => d.snowScaleMax = 2);
        Script<iceBienMat>("iceBienMat", true, b => b.gameObject.AddComponent<Animator>());
        Script<phanLuc>();
        Script<dauxich>();
        Script<xich>();
        // A plain object tagged pos, with no scripts, that FindWithTag can return.
        new GameObject("stop") { tag = "pos" };
        // Both bounds are inclusive: 102 and 121 get the timer, 101 and 122 do not. The timer's
        // Animator starts disabled.
        if (index >= 102 && index <= 121)
        {
            Script<textTime>("textTime", true, t =>
            {
                t.gameObject.AddComponent<Text>();
                t.gameObject.AddComponent<Animator>().enabled = false;
            });
        }
    }

    /// <summary>
    /// Each character gets its tag, a body, a collider and a starting x before its setup runs.
    /// </summary>
    static void Character<T>(string name, string tag, float x, Action<T> set) where T : Component
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.position = new Vector3(x, 0, 0);
        go.AddComponent<Rigidbody2D>();
        go.AddComponent<Collider2D>();
        Add(go, set);
    }

    /// <summary>
    /// Inactive objects stay asleep after the build until something activates them, because Wake
    /// skips objects that are not active in the hierarchy.
    /// </summary>
    static T Script<T>(string name = null, bool active = true, Action<T> set = null) where T : Component
    {
        var go = new GameObject(name ?? typeof(T).Name);
        go.SetActive(active);
        return Add(go, set);
    }

    /// <summary>
    /// The setup runs first, so any field it sets is kept. Public fields are visited in reflection
    /// order, and the names come from the object's current name.
    /// </summary>
    static T Add<T>(GameObject go, Action<T> set = null) where T : Component
    {
        var c = go.AddComponent<T>();
        set?.Invoke(c);
        foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // Fields that the setup set and every array field are left as they are.
            if (f.GetValue(c) != null || f.FieldType.IsArray) continue;
            var name = go.name + "." + f.Name;
            // Filled GameObjects start hidden, sprites are blank, and each component gets its own
            // object named after the owner and field. A field whose type is none of these, such as
            // a string, stays null.
            if (f.FieldType == typeof(GameObject)) f.SetValue(c, Hidden(name));
            else if (f.FieldType == typeof(Sprite)) f.SetValue(c, Blank(name));
            else if (typeof(Component).IsAssignableFrom(f.FieldType)) f.SetValue(c, Part(f.FieldType, name));
            // Only an Image filled in this pass gets a blank sprite; an Image that the setup
            // assigned keeps whatever sprite it had.
            if (f.GetValue(c) is Image image) image.sprite = Blank(name);
        }
        return c;
    }

    static T Part<T>(string name) where T : Component => (T)Part(typeof(T), name);

    /// <summary>
    /// Every GameObject makes its own Transform, so a Transform field gets that one rather than a
    /// second Transform.
    /// </summary>
    static Component Part(Type type, string name)
    {
        var go = new GameObject(name);
        return type == typeof(Transform) ? go.transform : go.AddComponent(type);
    }

    static Transform At(string name, float x, float y)
    {
        var t = new GameObject(name).transform;
        t.position = new Vector3(x, y, 0);
        return t;
    }

    static GameObject Hidden(string name)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// The entries are named name[i], so Many("clock", 29, true) gives clock[0] to clock[28], all
    /// shown.
    /// </summary>
    static GameObject[] Many(string name, int count, bool active) =>
        Enumerable.Range(0, count).Select(i => active ? new GameObject($"{name}[{i}]") : Hidden($"{name}[{i}]")).ToArray();

    static string[] Lines(string text, int count) => Enumerable.Range(0, count).Select(i => $"{text} {i}").ToArray();

    /// <summary>A blank sprite where the art is missing.</summary>
    static Sprite Blank(string name)
    {
        // Inspect shows these sprites with a 1x1 texture.
        var sprite = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
        sprite.name = name;
        return sprite;
    }
}
