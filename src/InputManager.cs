using UnityEngine;

/// <summary>
/// The level's state: which character is in play, the win and the time-up popup. The menu holds
/// one too, for its sale flag.
/// </summary>
public class InputManager : MonoBehaviour
{
    public static InputManager manager;
    /// <summary>
    /// True while the fire character (tagged Player) is in play, false for the ice one (PlayerIce).
    /// </summary>
    public static bool fire;
    public bool win;
    public bool isSale;
    public GameObject popTimeUp;

    void Awake()
    {
        manager = this;
        fire = true;
        // openVa is static, so a new scene starts with the door shut whatever the last level left.
        openDoorVa.openVa = false;
    }

    void Update()
    {
        // The level is won once, the first frame the door stands open; the daily quests count it.
        if (openDoorVa.openVa && !win)
        {
            win = true;
            PlayerPrefs.SetInt("win", PlayerPrefs.GetInt("win") + 1);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// The level's switch button hands play to the other character.
    /// </summary>
    public void changePlayer()
    {
        fire = !fire;
    }

    public void overTime()
    {
        popTimeUp.SetActive(true);
    }
}
