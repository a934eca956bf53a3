/*
 * Level button handler. selectLV plays the click sound, then spends 2 stamina from PlayerPrefs and
 * loads the scene whose build index is level. When fewer than 2 remain, it opens the
 * out-of-stamina popup instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class selectLevel : MonoBehaviour {
    public int level;
    private Button btn;
    public AudioSource audioClick;
	// Use this for initialization
	void Start () {
        btn = GetComponent<Button>();
	}

    public void selectLV()
    {
        audioClick.Play();
            if(PlayerPrefs.GetInt("stamina")>= 2)
            {
                PlayerPrefs.SetInt("stamina", PlayerPrefs.GetInt("stamina") - 2);
                PlayerPrefs.Save();
                SceneManager.LoadScene(level);
        }
            else
            {
            Stamina.Instance.popOutStamina.SetActive(true);
            }
    }
}
