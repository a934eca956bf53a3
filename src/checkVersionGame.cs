/*
 * Shows an update popup when remote settings report a newer version, copies remote flags into
 * ConstantSdk when settings refresh, and opens the store page on request.
 */
using UnityEngine;

public class checkVersionGame : MonoBehaviour {
    public GameObject popUpdate;
    public int version;

    void Awake()
    {
        // The check below reads whatever value is cached at Awake; later refreshes reach only
        // HandleRemoteUpdate.
        RemoteSettings.Updated += HandleRemoteUpdate;
        if (RemoteSettings.GetInt("UpdateVersion") > version)
        {
            popUpdate.SetActive(true);
        }
            
    }

    void OnDestroy()
    {
        // Unsubscribing keeps the static event from calling into a destroyed object.
        RemoteSettings.Updated -= HandleRemoteUpdate;
    }

    void HandleRemoteUpdate()
    {
        ConstantSdk.RemoveAdsSale = RemoteSettings.GetBool("RemoveAdsSale", false);
        ConstantSdk.FreeNoelMode = RemoteSettings.GetBool("FreeNoelMode", false);
        ConstantSdk.snowFall = RemoteSettings.GetBool("snowFall", true);
        ConstantSdk.updateVersion = RemoteSettings.GetInt("UpdateVersion", 52);
    }

    public void updateVerSion()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.jalrelor.fireboy.watergirl.icegirl.maze");
    }

}
