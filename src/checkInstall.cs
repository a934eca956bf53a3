/*
 * Asks an Android Java helper, through Unity's JNI bridge, whether a package is installed, passing
 * the current activity.
 */
using UnityEngine;


public class checkInstall : MonoBehaviour
{
    public static bool CheckInstallPackage(string packageName)
    {
        using AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        using AndroidJavaObject curActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        using AndroidJavaClass moreGames = new AndroidJavaClass("com.aaa.MoreGames");

        // The using declarations release the Java references once this call returns.
        return moreGames.CallStatic<bool>("isPackageInstalled", packageName, curActivity);
    }
}
