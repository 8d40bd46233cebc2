/*
 * Persistent singleton holding hero data set up in the Inspector. LIST_HERO_IN_GAME gives each
 * hero its stats, per-upgrade step amounts, sounds, sprites, unlock state and prices. Alongside it
 * are caps on level, distance, damage and lifetime, and a floor on reload time. The object
 * survives scene loads.
 */
using UnityEngine;
using System.Collections.Generic;

public class TheHeroManager : MonoBehaviour
{
    public static TheHeroManager Instance;

    public int[] arrPriveUpgrade;
    public int m_iNumOfHeroToChoosed;

    [System.Serializable]
    public struct INFOR_HERO
    {
        public string Hero_Name;
        public string Hero_Content;
        public HERO eHero;

        public AudioClip auHeroInit;
        public AudioClip auHeroDie;
        public AudioClip auHeroAttack;

        public float m_iUnitUpgrate_Distance;
        public float m_iUnitUpgrate_TimeReload;
        public int m_iUnitUpgrate_DamageBow;
        public float m_iUnitUpgrate_Timelife;

        public float eHero_Distance;
        public float eHero_TimeReload;
        public int eHero_Damege_Bow;
        public float eHero_TimeLife;
        public int eLevel;
        public GameObject HeroPrefab;

        public bool bUnlocked;
        public Sprite SpriIcon;

        public Sprite SpriBody;

        public float fDollarPriceUnlock;
        public int iPriceUpgrade;
    }

    /// <summary>
    /// One entry per hero configured in the Inspector; eHero inside each entry identifies which
    /// hero it describes.
    /// </summary>
    public List<INFOR_HERO> LIST_HERO_IN_GAME;

    public enum HERO
    {
        Hero_GunMan,
        Hero_Magic,
        Hero_StoneMan,
        Hero_Arrow
    }

    /// <summary>
    /// Upper limits; m_fMinTimeReload is the only lower limit, since a shorter reload is stronger.
    /// </summary>
    public int m_iMaxLevel = 20;
    public float m_iMaxDistance = 2;
    public float m_fMinTimeReload = 0.2f;
    public int m_iMaxDamageBow = 50;
    public float m_iMaxTimelife = 60;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // Instance is set in Awake, but the object is kept across scene loads only from Start
        // onward.
        DontDestroyOnLoad(gameObject);
    }
}
