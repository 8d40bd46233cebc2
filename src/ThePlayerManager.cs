/*
 * Persistent singleton holding the player's progress and session values: world, difficulty, level
 * and mini level, hearts, coins, gems, skill counts, current wave and loss count. Level and UI
 * scripts read and write these directly. AddHeart changes hearts and refreshes the gameplay label,
 * and Player_Init clears the static reference.
 */
using UnityEngine;

public class ThePlayerManager : MonoBehaviour
{
    public static ThePlayerManager Instance;
    public string strNamePlayer = "Sam";

    public enum MY_WORLD
    {
        GRASS_LANDS,
        SNOW_LANDS,
        FREEZE_LANDS
    }
    public MY_WORLD eCurrentWorld;

    public enum DIFFICUTS
    {
        EASY,
        NORMAL,
        HARD
    }
    public DIFFICUTS eDifficuts;

    public int iLevelCurrent;

    public int[] arrMiniLevelStar;

    public int iHeart = 20;

    public int iMyCoin = 100;
    public int iMyGem = 100;
    public int iNumSkillFreeze;
    public int iNumSkillBoom;
    public int iNumSkillUpgrade;
    public int iNumSkillThunder;
    public int iMyCurrentWave = 0;
    /// <summary>
    /// TheLevel.CreateLevel removes 3 enemies from every mini wave per counted loss.
    /// </summary>
    public int m_iNumOfLoser = 0;

    /// <summary>
    /// Starts at 1; TheMiniMap maps 1 to 3 onto EASY, NORMAL and HARD.
    /// </summary>
    public int iMiniLevel = 1;
    public int iPercentDifficut = 100;
    public int iHeSoKhoHon = 10;
    public int iHeSoDeHon = 10;

    //TEST MODE
    public bool m_bTestMode;
    public int iLevelTest;
    public int iMiniLevelTest;
    //END TEST

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }
    public void AddHeart(int pHeart)
    {
        iHeart += pHeart;
        // A negative value lowers hearts; the label update needs Main_GamePlay.Instance to be set.
        Main_GamePlay.Instance.m_txtHeart.text = iHeart.ToString();
    }
    public void Player_Init()
    {
        // Only the static reference is cleared; the object itself stays alive across scenes.
        Instance = null;
    }
}
