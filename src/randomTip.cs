/*
 * Shows a random tip. The integer Range(0, 11) excludes 11, so tip needs at least 11 entries and
 * only its first 11 can appear.
 */
using UnityEngine;
using UnityEngine.UI;
public class randomTip : MonoBehaviour {
    public static randomTip Instance;
    public string[] tip;
    public Text textTip;
    void Awake()
    {
        Instance = this;
    }
    void Start()
    {
        RandomTip();
    }
    void Update()
    {

    }
    public void RandomTip()
    {

        textTip.text = "Tip : " + tip[UnityEngine.Random.Range(0, 11)];
    }
}
