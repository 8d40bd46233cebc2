using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Gameplay scene's texts for hearts and waves.
/// </summary>
public class Main_GamePlay : MonoBehaviour
{
    public static Main_GamePlay Instance;
    public Text m_txtHeart;
    public Text m_txtWave;
    public bool m_bIsShuttingDown;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Shows the current wave counted from 1, as in "WAVE 2/3".
    /// </summary>
    public void ShowTextWave()
    {
        m_txtWave.text = "WAVE " + (ThePlayerManager.Instance.iMyCurrentWave + 1) + "/" + TheLevel.Instance.iTotalWave;
    }
}
