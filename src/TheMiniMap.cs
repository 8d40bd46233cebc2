/*
 * One selectable mini-level entry on the mini-map screen. Button_Play records this entry as the
 * player's mini level and maps index 1 to 3 to EASY, NORMAL or HARD. It shows the difficulty name
 * and info, enlarges and shifts this entry while shrinking the others, and shows the fight button
 * only when the entry is unlocked. Wait calls Button_Play to preselect an entry.
 */
using UnityEngine;

public class TheMiniMap : MonoBehaviour {

    public UnityEngine.UI.Image[] m_arrStar;
    /// <summary>
    /// Starts at 1, so this entry is m_arrMiniMap[m_iIndex - 1] on the popup.
    /// </summary>
    public int m_iIndex;
    public UnityEngine.UI.Text m_txtTitle;

    /// <summary>
    /// Resting position; the selected entry is shown 0.8 to the right of it.
    /// </summary>
    public Vector2 m_vOldPos;
    public bool m_bUnlock;
    /// <summary>
    /// Wait treats −1 on an unlocked entry as a cue to select it.
    /// </summary>
    public int m_iStars;
	// Use this for initialization
	void Start () {
        // Font size follows screen width: a 1260-pixel-wide screen gives size 30.
        m_txtTitle.fontSize = Screen.width / 42;
	}

    public void Button_Play()
    {
        ThePlayerManager.Instance.iMiniLevel = m_iIndex;
        // Indices outside 1 to 3 leave the previous difficulty in place.
        switch (ThePlayerManager.Instance.iMiniLevel)
        {
            case 1:
                {
                    ThePlayerManager.Instance.eDifficuts = ThePlayerManager.DIFFICUTS.EASY;
                }
                break;
                case 2:
                {
                    ThePlayerManager.Instance.eDifficuts = ThePlayerManager.DIFFICUTS.NORMAL;
                }
                break;
                case 3:
                {
                    ThePlayerManager.Instance.eDifficuts = ThePlayerManager.DIFFICUTS.HARD;
                }
                break;
            default:
                break;
        }
        string pName = ThePlayerManager.Instance.eDifficuts.ToString();
        // The grandparent must carry Screen_MiniMap; the label is the enum name upper-cased, such
        // as "NORMAL".
        transform.parent.parent.GetComponent<Screen_MiniMap>().m_txtInfo_Difficult.text = pName.ToUpper();
        ThePopUpManager.Instance.POP_MINILEVEL.GetComponent<Screen_MiniMap>().ShowInfo(m_iIndex);
        // Entries are looked up through the POP_MINILEVEL popup's Screen_MiniMap, which is not
        // necessarily the grandparent used above.
        for (int i = 0; i < ThePopUpManager.Instance.POP_MINILEVEL.GetComponent<Screen_MiniMap>().m_arrMiniMap.Length; i++)
        {
            if (i == m_iIndex - 1)
            {
                ThePopUpManager.Instance.POP_MINILEVEL.GetComponent<Screen_MiniMap>().m_arrMiniMap[i].gameObject.transform.localScale = Vector3.one;
                ThePopUpManager.Instance.POP_MINILEVEL.GetComponent<Screen_MiniMap>().m_arrMiniMap[i].gameObject.transform.position = ThePopUpManager.Instance.POP_MINILEVEL.GetComponent<Screen_MiniMap>().m_arrMiniMap[i].m_vOldPos + new Vector2(0.8f, 0);
            }
            else
            {
                ThePopUpManager.Instance.POP_MINILEVEL.GetComponent<Screen_MiniMap>().m_arrMiniMap[i].gameObject.transform.localScale = Vector3.one * 0.9f;
                ThePopUpManager.Instance.POP_MINILEVEL.GetComponent<Screen_MiniMap>().m_arrMiniMap[i].gameObject.transform.position = ThePopUpManager.Instance.POP_MINILEVEL.GetComponent<Screen_MiniMap>().m_arrMiniMap[i].m_vOldPos;
            }
        }
        // Unlocked entries play the click sound and show the fight button; locked ones play the
        // back sound and hide it.
        if (m_bUnlock)
        {
            TheAudioManager.So_Instance.Sound_Button_Click();
            ThePopUpManager.Instance.POP_MINILEVEL.GetComponent<Screen_MiniMap>().m_buFight.gameObject.SetActive(true);
        }
        else
        {
            TheAudioManager.So_Instance.Sound_Button_Back();
            ThePopUpManager.Instance.POP_MINILEVEL.GetComponent<Screen_MiniMap>().m_buFight.gameObject.SetActive(false);
        }
    }

    public void Wait()
    {
        // At most one of these two checks can pass, since stars cannot be both −1 and positive.
        if (m_bUnlock && m_iStars == -1)
        {
            Button_Play();
        }
        if (m_iIndex == 3 && m_iStars > 0)
        {
            Button_Play();
        }

    }
}
