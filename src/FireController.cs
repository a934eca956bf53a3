using UnityEngine;

/// <summary>
/// The fire character's controller (tagged Player). It holds the points its pets head for: posF for
/// its own pet, posFI for the shared pet while the fire character is in play.
/// </summary>
public class FireController : MonoBehaviour
{
    public static FireController Instance;
    public Transform posF;
    public Transform posFI;

    void Awake()
    {
        Instance = this;
    }
}
