using UnityEngine;
using UnityEngine.UI;

public class textSkip : MonoBehaviour {
    private Text textSkiplevel;
    private int x;
	// Use this for initialization
	void Start () {
        textSkiplevel = GetComponent<Text>();
    }
	
	// Update is called once per frame
	void Update () {
        x = PlayerPrefs.GetInt("skiplevel");
        textSkiplevel.text = "" + x;
    }
}
