using UnityEngine;

/// <summary>
/// The splash screen of the Logo scene.
/// </summary>
public class Main_Logo : MonoBehaviour
{
    public static Main_Logo Instance;
    public UnityEngine.UI.Image m_imaLogo;

    void Awake()
    {
        Instance = this;
    }
}
