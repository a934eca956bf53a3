/*
 * Picks one background sprite pair from the active scene's build index at start, and every frame
 * shows the red or blue image to match InputManager.fire.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class changeBackGround : MonoBehaviour
{

    public GameObject ImaRed;
    public GameObject ImaBlue;
    public Sprite[] sprblue;
    public Sprite[] sprRed;

    private int levelIndex;
	// Use this for initialization
	void Start () {
        // Indices 57–76 use set 2, 122–141 set 3, 27–36 and 92–101 set 1, all others set 0; scene
        // 95, for example, gets sprRed[1] and sprblue[1], so both arrays need at least four
        // sprites.
        levelIndex = SceneManager.GetActiveScene().buildIndex;
        if (levelIndex >= 57 && levelIndex <= 76)
        {
            KCblueText.Instance.imaRed.sprite = sprRed[2];
            KCblueText.Instance.imaBlue.sprite = sprblue[2];
        }
        else if (levelIndex >= 122 && levelIndex <= 141)
        {
            KCblueText.Instance.imaRed.sprite = sprRed[3];
            KCblueText.Instance.imaBlue.sprite = sprblue[3];
        }
        else if ((levelIndex >= 27 && levelIndex <= 36) || (levelIndex >= 92 && levelIndex <= 101))
        {
            KCblueText.Instance.imaRed.sprite = sprRed[1];
            KCblueText.Instance.imaBlue.sprite = sprblue[1];
        }
        else
        {
            KCblueText.Instance.imaRed.sprite = sprRed[0];
            KCblueText.Instance.imaBlue.sprite = sprblue[0];
        }
        // Resizes both images to the pixel size of their new sprites.
        KCblueText.Instance.imaRed.SetNativeSize();
        KCblueText.Instance.imaBlue.SetNativeSize();
    }
	
	// Update is called once per frame
	void Update () {
        if (!InputManager.fire)
        {
            ImaBlue.SetActive(true);
            ImaRed.SetActive(false);
        }
        if (InputManager.fire)
        {
            ImaBlue.SetActive(false);
            ImaRed.SetActive(true);
        }
    }

   
}
