/*
 * Level countdown shown as mm:ss. Start sets endTime from timeM and timeS (1:30 by default)
 * against the UTC clock. FixedUpdate recomputes the remainder and freezes it once
 * InputManager.manager.win is set.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class textTime : MonoBehaviour {
    public static textTime TT;
    public int timeM = 1;
    public int timeS = 30;
    private Text text;
    public bool runTime;
    private Animator anim;
    public bool canGetmoreTime;
    public TimeSpan timeLeft;
    public DateTime endTime;
	// Use this for initialization
	void Awake () {
        TT = this;
    }
    void Start () {
        text = GetComponent<Text>();
        runTime = true;
        anim = GetComponent<Animator>();
        canGetmoreTime = true;
        timeLeft = new TimeSpan(0, 0, timeM, timeS);
        endTime = DateTime.UtcNow.Add(timeLeft);

    }
    void FixedUpdate()
    {
        if (runTime && !InputManager.manager.win)
        {

            timeLeft = endTime.Subtract(DateTime.UtcNow);
        }
        // Clearing runTime means overTime is reported only once. Clamping to zero keeps the
        // display at 00:00.
        if (runTime && timeLeft.TotalSeconds <= 0)
        {
            InputManager.manager.overTime();
            timeLeft = TimeSpan.Zero;
            runTime = false;

        }
        // Enables the Animator during the last ten seconds, or whenever the stored remainder is at
        // or below ten.
        if (timeLeft.TotalSeconds <= 10)
        {
            anim.enabled = true;

        }
        text.text = "Time  " + timeLeft.Minutes.ToString("00") + " :" + timeLeft.Seconds.ToString("00");
    }
}
