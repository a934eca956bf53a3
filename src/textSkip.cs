using UnityEngine;
using UnityEngine.UI;

public class textSkip : MonoBehaviour {
    private Text textSkiplevel;
	// Use this for initialization
	void Start () {
        textSkiplevel = GetComponent<Text>();
    }
	
	// Update is called once per frame
	void Update () {
        textSkiplevel.text = "" + PlayerPrefs.GetInt("skiplevel");
    }
}
