using UnityEngine;

/// <summary>
/// The ice character's controller (tagged PlayerIce). It holds the points its pets head for: posI for
/// its own pet, posFI for the shared pet while the ice character is in play.
/// </summary>
public class IceController : MonoBehaviour
{
    public static IceController Instance;
    public Transform posI;
    public Transform posFI;

    void Awake()
    {
        Instance = this;
    }
}
