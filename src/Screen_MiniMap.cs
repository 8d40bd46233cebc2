using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The stage popup with its difficulty tiles.
/// </summary>
public class Screen_MiniMap : MonoBehaviour
{
    public Text m_txtInfo_Difficult;
    public Text m_txtInfo;
    public TheMiniMap[] m_arrMiniMap;
    public Button m_buFight;

    /// <summary>
    /// Shows the chosen level counted from 1 and the tile, as in "LEVEL 1 - 2".
    /// </summary>
    public void ShowInfo(int pIndex)
    {
        m_txtInfo.text = "LEVEL " + (ThePlayerManager.Instance.iLevelCurrent + 1) + " - " + pIndex;
    }
}
