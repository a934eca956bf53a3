/*
 * Turns typed lines into engine calls and reports what changed. The constructor loads the prefs,
 * installs Scenes.Build as the scene builder, loads scene 0 and steps one frame. Run splits a line
 * into words and acts on the scene: messages, button clicks, keys, contacts, ad answers or remote
 * values. It then steps one frame, and Notes compares the scene, the opened URL and the quit flag
 * with the values captured before the command. The frames and wait commands step the engine
 * themselves, while show, inspect, prefs and help only read state. Missing objects and bad words
 * surface as exceptions for the caller to report.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: starts at scene 0, runs the frames and turns typed commands into a
/// user's taps, keys and contacts. Each command that acts is followed by one frame.
/// </summary>
public class Host
{
    /// <summary>
    /// Each acting command advances the game by this much times Time.timeScale, so frames 50 moves
    /// Time.time on by one second at a scale of 1.
    /// </summary>
    public const float FrameSeconds = 0.02f;

    public const string Help = @"tap OBJECT [METHOD [INT]]   call a script's method on OBJECT (no METHOD: click its Button)
event OBJECT NAME            an animation event
press KEY                    a key, down for one frame (Escape)
trigger|collide A B enter|stay|exit   a contact between A and B
hold OBJECT / release OBJECT the pointer held on a selectable, and let go
open OBJECT                  show an object, as a button wired to it does
install PACKAGE              install a package on the device
remote KEY VALUE             a remote setting, then its update
ad ready|notready|finished|skipped|failed   the ad network's next answer
load INDEX                   load a scene
frames N / wait SECONDS      run N frames, or SECONDS of real time
show [TEXT]                  the active objects (whose name holds TEXT) and their texts
inspect OBJECT               what the screen shows of it: place, sprite, animator, velocity, scripts
prefs                        the saved prefs
quit";

    /// <summary>
    /// The prefs are loaded before scene 0 is built, so scripts woken during the build already see
    /// the saved values. The builder must be set before LoadScene calls it. The single Step then
    /// runs the first Start and Update calls.
    /// </summary>
    public Host(string prefsFile)
    {
        PlayerPrefs.Load(prefsFile);
        Engine.SceneBuilder = Scenes.Build;
        Engine.LoadScene(0);
        Engine.Step(FrameSeconds);
    }

    /// <summary>Runs one command and returns what it shows: a new scene, a page opened, a quit.</summary>
    public string Run(string line)
    {
        // Dropping empty entries makes repeated spaces harmless. An empty or all-space line
        // returns an empty string and steps no frame.
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return "";
        // These are captured before the command runs, so Notes reports only what this command
        // changed.
        var scene = Engine.ActiveScene;
        var url = Application.lastOpenedURL;
        switch (w[0])
        {
            case "tap":
            case "event":
                var go = OnScreen(w[1]);
                // With only an object name, this clicks the object's Button, and an object with no
                // Button throws. With a method name, the message goes to every component, and a
                // fourth word is parsed as an int, which Engine.Call converts to the parameter's
                // type.
                if (w.Length == 2) go.GetComponent<Button>().onClick.Invoke();
                else go.SendMessage(w[2], w.Length > 3 ? int.Parse(w[3]) : null);
                break;
            // Key names match regardless of case, so press escape works. The key is down in the
            // frame stepped below and up in the frame after.
            case "press": Engine.PressKey(Enum.Parse<KeyCode>(w[1], true)); break;
            case "trigger":
            // Both objects only need to exist, shown or hidden; w[3] is the phase that Contact
            // checks.
            case "collide": Contact(w[0], Named(w[1]), Named(w[2]), w[3]); break;
            case "hold": OnScreen(w[1]).GetComponent<Selectable>().OnPointerDown(null); break;
            // Unlike hold, release needs only the object to exist, so it still lets go after the
            // object has been hidden.
            case "release": Named(w[1]).GetComponent<Selectable>().OnPointerUp(null); break;
            // Activating a hidden object for the first time wakes its scripts, through SetActive.
            case "open": Named(w[1]).SetActive(true); break;
            case "install": AndroidJavaObject.installedPackages.Add(w[1]); break;
            case "remote":
                // The Updated event is raised right after the value is stored, so listeners read
                // it within the same command.
                RemoteSettings.Set(w[1], w[2]);
                RemoteSettings.ForceUpdate();
                break;
            case "ad":
                // The words ready and notready only change readiness. The words finished, skipped
                // and failed leave the network ready and set the result that the next Show hands
                // to its callback, so ad skipped makes the next video end as Skipped.
                Advertisement.ready = w[1] != "notready";
                if (w[1] != "ready" && w[1] != "notready") Advertisement.result = Enum.Parse<ShowResult>(w[1], true);
                break;
            case "load": Engine.LoadScene(int.Parse(w[1])); break;
            case "frames":
                // A count of 0 or less runs no frame. This command returns at once, without the
                // extra frame that acting commands take.
                for (int i = int.Parse(w[1]); i > 0; i--) Engine.Step(FrameSeconds);
                return Notes(scene, url);
            case "wait":
                var clock = Stopwatch.StartNew();
                // Each step passes the real seconds since the last one, at least about 20 ms. The
                // last step can overshoot, so wait 1 may leave Time.time slightly past one second.
                for (double last = 0, end = double.Parse(w[1]); last < end;)
                {
                    Thread.Sleep(20);
                    var now = clock.Elapsed.TotalSeconds;
                    Engine.Step((float)(now - last));
                    last = now;
                }
                return Notes(scene, url);
            // Without TEXT, every active object is listed.
            case "show": return Show(w.Length > 1 ? w[1] : "");
            case "inspect": return Inspect(Named(w[1]));
            // PlayerPrefs.All is a sorted dictionary, so the listing comes out in key order.
            case "prefs": return string.Join("\n", PlayerPrefs.All.Select(kv => $"{kv.Key} = {kv.Value}"));
            case "help": return Help;
            default: return $"unknown command {w[0]}; help lists them";
        }
        // This extra frame lets the command's effects run before the report: first Start calls,
        // Update, due coroutines, pending destroys and a requested scene load.
        Engine.Step(FrameSeconds);
        return Notes(scene, url);
    }

    /// <summary>
    /// When nothing changed, the result is empty and the console loop prints nothing. The quit line
    /// appears whenever a quit has been requested, not only when this command asked for one.
    /// </summary>
    static string Notes(int scene, string url) => string.Join("\n", new[]
    {
        Engine.ActiveScene != scene ? $"scene {Engine.ActiveScene}" : null,
        Application.lastOpenedURL != url ? "opened " + Application.lastOpenedURL : null,
        Application.quitRequested ? "quit" : null,
    }.Where(n => n != null));

    static void Contact(string kind, GameObject a, GameObject b, string phase)
    {
        if (phase != "enter" && phase != "stay" && phase != "exit") throw new ArgumentException("enter, stay or exit");
        // The names follow the engine's message pattern: trigger with stay gives OnTriggerStay2D,
        // and collide with exit gives OnCollisionExit2D.
        var message = (kind == "trigger" ? "OnTrigger" : "OnCollision") + char.ToUpper(phase[0]) + phase.Substring(1) + "2D";
        // Each side is sent the other as its argument, so the scripts on both objects see the
        // contact.
        a.SendMessage(message, Touching(kind, b));
        b.SendMessage(message, Touching(kind, a));
    }

    /// <summary>
    /// A collision passes a Collision2D that names the other object. A trigger passes the other
    /// object's Collider2D, adding one when it has none so that the handler still receives a
    /// collider.
    /// </summary>
    static object Touching(string kind, GameObject other) => kind == "collide" ? new Collision2D(other)
        : other.GetComponent<Collider2D>() ?? other.AddComponent<Collider2D>();

    /// <summary>
    /// Matches the exact name of the first object in the scene, active or hidden. Prefabs taken out
    /// by Engine.Prefab cannot be found.
    /// </summary>
    static GameObject Named(string name) => Engine.Find(name) ?? throw new ArgumentException("no object " + name);

    /// <summary>
    /// This uses activeInHierarchy, so an active object under a hidden parent counts as off screen.
    /// </summary>
    static GameObject OnScreen(string name)
    {
        var go = Named(name);
        return go.activeInHierarchy ? go : throw new ArgumentException(name + " is not on screen");
    }

    /// <summary>
    /// The name filter is case-sensitive. When an object has a Text, its first Text's contents
    /// follow the name after a colon.
    /// </summary>
    static string Show(string filter) => $"scene {Engine.ActiveScene}\n" + string.Join("\n", Engine.Objects
        .Where(o => o.activeInHierarchy && o.name.Contains(filter))
        .Select(o => o.GetComponent<Text>() is Text t ? $"{o.name}: {t.text}" : o.name));

    /// <summary>One line of what the screen would show of the object: shown or hidden, where and
    /// how turned and scaled (a negative x scale is the mirrored facing), its sprite, animator,
    /// velocity and which of its scripts and colliders run.</summary>
    static string Inspect(GameObject go)
    {
        var t = go.transform;
        var parts = new List<string>
        {
            $"{go.name}: {(go.activeInHierarchy ? "active" : "hidden")} at {t.position}, z {t.rotation.eulerAngles.z:0.##}, scale {t.localScale}"
        };
        // A sprite made by Scenes.Blank shows here with its 1x1 texture.
        if (go.GetComponent<Image>() is Image image)
            parts.Add(image.sprite is Sprite s ? $"sprite {s.name ?? "unnamed"}" + (s.texture is Texture2D x ? $" {x.width}x{x.height}" : "") : "no sprite");
        if (go.GetComponent<Animator>() is Animator animator)
            parts.Add("animator " + On(animator) + string.Concat(animator.Bools.Select(b => $" {b.Key}={b.Value}")));
        if (go.GetComponent<Rigidbody2D>() is Rigidbody2D body) parts.Add("velocity " + body.velocity);
        // Text, Image and Animator are Behaviours but not MonoBehaviours, so this list leaves them
        // out; the animator has its own part above.
        parts.AddRange(go.GetComponents<Behaviour>().Where(b => b is MonoBehaviour || b is Collider2D).Select(b => $"{b.GetType().Name} {On(b)}"));
        return string.Join("; ", parts);
    }

    static string On(Behaviour b) => b.enabled ? "on" : "off";
}
