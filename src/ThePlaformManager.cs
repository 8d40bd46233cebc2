/*
 * Applies build-specific settings chosen in the Inspector. In Awake, SetPlatform writes store
 * links, publisher contact and credit text, ad IDs and in-app purchase product IDs into static
 * fields of TheStringDefine and GameConfig. In Start, the logo image on Main_Logo is set to the
 * sprite matching eLogo.
 */
using UnityEngine;

public class ThePlaformManager : MonoBehaviour {

    /// <summary>
    /// Sprite shown for the first LOGO value; the next field is shown for the second.
    /// </summary>
    public Sprite m_sprSoldatiaStudio;
    public Sprite m_sprSyraTras;
    public enum LOGO
    {
        SoldatiaLogo,
        SyraTras
    }

    public enum PLATFORM
    {
        Android_TowerDefense_Freedom,
        Android_SYRATRA_TowerDefense,
        iOS_TowerDefense_Freedom
    }

    /// <summary>
    /// Selects which set of strings SetPlatform writes.
    /// </summary>
    public PLATFORM ePlatform;
    public LOGO eLogo;
    void Awake()
    {
        // Awake runs before any Start in the same scene load, so scripts reading these statics in
        // their Start see the new values.
        SetPlatform();
    }

    void Start()
    {
        switch (eLogo)
        {
            case LOGO.SoldatiaLogo:
                {
                    Main_Logo.Instance.m_imaLogo.sprite = m_sprSoldatiaStudio;
                }
                break;
            case LOGO.SyraTras:
                {
                    Main_Logo.Instance.m_imaLogo.sprite = m_sprSyraTras;
                }
                break;
            default:
                break;
        }
    }

    void SetPlatform()
    {
        // Only the two Android values write anything; iOS_TowerDefense_Freedom reaches default and
        // leaves every static as it was.
        switch (ePlatform)
        {
            case PLATFORM.Android_TowerDefense_Freedom:
                {
                    // Store home page, rating link, contact address, publisher name and credit
                    // line shown by the game.
                    TheStringDefine.LINK_HOME = "https://play.google.com/store/apps/developer?id=Northwind+Studio";
                    TheStringDefine.LINK_LIKE_GAME = "https://play.google.com/store/apps/details?id=com.soldatia.lorddefense";
                    TheStringDefine.PUBLISH_EMAIL = "support@northwind.example";
                    TheStringDefine.PUBLISH_NAME = "Northwind Studio";
                    TheStringDefine.GAME_BY = "Game by Sam Rivers";

                    // Banner, interstitial and rewarded ad IDs.
                    GameConfig.ID_ADMOB_BANNER = "YOUR_ADMOB_BANNER_ID";
                    GameConfig.ID_ADMOB_INTERSTITIAL = "YOUR_ADMOB_INTERSTITIAL_ID";
                    GameConfig.ID_ADMOB_REWARDED_VIDEO = "YOUR_ADMOB_REWARDED_VIDEO_ID";

                    // Product IDs for five gem packs and four heroes sold by in-app purchase.
                    TheStringDefine.ID_IAP_GEM_PACK_1 = "com.soldatia.lorddefense.pack_1";
                    TheStringDefine.ID_IAP_GEM_PACK_2 = "com.soldatia.lorddefense.pack_2";
                    TheStringDefine.ID_IAP_GEM_PACK_3 = "com.soldatia.lorddefense.pack_3";
                    TheStringDefine.ID_IAP_GEM_PACK_4 = "com.soldatia.lorddefense.pack_4";
                    TheStringDefine.ID_IAP_GEM_PACK_5 = "com.soldatia.lorddefense.pack_5";

                    TheStringDefine.ID_IAP_GEM_HERO_ARROW = "com.soldatia.lorddefense.hero.arrow";
                    TheStringDefine.ID_IAP_GEM_HERO_FIGHTER = "com.soldatia.lorddefense.hero.fight";
                    TheStringDefine.ID_IAP_GEM_HERO_MAGIC = "com.soldatia.lorddefense.hero.magic";
                    TheStringDefine.ID_IAP_GEM_HERO_VIKING = "com.soldatia.lorddefense.hero.viking";
                }
                break;
            case PLATFORM.Android_SYRATRA_TowerDefense:
                {
                    // The second build writes the same fields with its own values; its ad IDs
                    // match the first case.
                    TheStringDefine.LINK_HOME = "https://play.google.com/store/apps/developer?id=Fabrikam+Studio";
                    TheStringDefine.LINK_LIKE_GAME = "https://play.google.com/store/apps/details?id=com.syratra.towerdefense.td";
                    TheStringDefine.PUBLISH_EMAIL = "contact@fabrikam.example";
                    TheStringDefine.PUBLISH_NAME = "Fabrikam Studio";
                    TheStringDefine.GAME_BY = "Game by Fabrikam";

                    GameConfig.ID_ADMOB_BANNER = "YOUR_ADMOB_BANNER_ID";
                    GameConfig.ID_ADMOB_INTERSTITIAL = "YOUR_ADMOB_INTERSTITIAL_ID";
                    GameConfig.ID_ADMOB_REWARDED_VIDEO = "YOUR_ADMOB_REWARDED_VIDEO_ID";

                    TheStringDefine.ID_IAP_GEM_PACK_1 = "com.syratra.td.pack_1";
                    TheStringDefine.ID_IAP_GEM_PACK_2 = "com.syratra.td.pack_2";
                    TheStringDefine.ID_IAP_GEM_PACK_3 = "com.syratra.td.pack_3";
                    TheStringDefine.ID_IAP_GEM_PACK_4 = "com.syratra.td.pack_4";
                    TheStringDefine.ID_IAP_GEM_PACK_5 = "com.syratra.td.pack_5";

                    TheStringDefine.ID_IAP_GEM_HERO_ARROW = "com.syratra.td.hero.arrow";
                    TheStringDefine.ID_IAP_GEM_HERO_FIGHTER = "com.syratra.td.hero.fight";
                    TheStringDefine.ID_IAP_GEM_HERO_MAGIC = "com.syratra.td.hero.magic";
                    TheStringDefine.ID_IAP_GEM_HERO_VIKING = "com.syratra.td.hero.viking";
                }
                break;
            default:
                break;
        }
        // The platform is logged even when no case matched.
        Debug.Log("GAME: " + ePlatform.ToString());
    }
}
