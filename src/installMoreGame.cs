/*
 * Shows a promoted app from the shared ConstantSdk.listMoreApp list. Start downloads that entry's
 * icon into btn_mg2 through a coroutine and wires btn_mg1 to open the entry's url, or a fixed
 * store page when the list is null or empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using SDK.Api;
public class installmoreGame : MonoBehaviour {
    
    public Image btn_mg1;
    public Image btn_mg2;
    static SDKControl sdkControl = null;
    private static int countPlay;
    /// <summary>
    /// Must be a valid position in listMoreApp whenever the list has entries. The click lambda
    /// reads it again at click time, not at Start.
    /// </summary>
    public int index;
    private bool isLoadedPlayGame;

	// Use this for initialization
	void Start () {
        if (ConstantSdk.listMoreApp!=null && ConstantSdk.listMoreApp.Count>0)
        {
            StartCoroutine(DisplayMoregame(ConstantSdk.listMoreApp[index].icon, btn_mg2));
            btn_mg1.GetComponent<Button>().onClick.AddListener(() => OnClickMoregame(ConstantSdk.listMoreApp[index].url));
        }
        else
        {
            btn_mg1.GetComponent<Button>().onClick.AddListener(() => OnClickMoregame("https://play.google.com/store/apps/details?id=com.example.moregame"));
        }

    }

    IEnumerator DisplayMoregame(string url, Image img)
    {
        WWW www = new WWW(url);
        // Suspends until the download finishes. The sprite uses pivot Vector2.zero, which anchors
        // it at the bottom-left corner.
        yield return www;
        img.sprite = Sprite.Create(
           www.texture, new Rect(0, 0, www.texture.width, www.texture.height), Vector2.zero
       );
        print("Lay dc data anh");
    }

    public void OnClickMoregame(string url)
    {
        Application.OpenURL(url);
    }

}
