/*
 * Static strings shared by every scene, null until something assigns them, plus one check of the
 * active scene.
 */
using UnityEngine.SceneManagement;

/// <summary>
/// Shared strings that ThePlaformManager fills for the chosen edition.
/// </summary>
public class TheStringDefine
{
    public static string LINK_HOME;
    public static string LINK_LIKE_GAME;
    public static string PUBLISH_EMAIL;
    public static string PUBLISH_NAME;
    public static string GAME_BY;

    public static string ID_IAP_GEM_PACK_1;
    public static string ID_IAP_GEM_PACK_2;
    public static string ID_IAP_GEM_PACK_3;
    public static string ID_IAP_GEM_PACK_4;
    public static string ID_IAP_GEM_PACK_5;

    public static string ID_IAP_GEM_HERO_ARROW;
    public static string ID_IAP_GEM_HERO_FIGHTER;
    public static string ID_IAP_GEM_HERO_MAGIC;
    public static string ID_IAP_GEM_HERO_VIKING;

    public static bool isLoadedScene(string pName)
    {
        // The name is the one passed to the last SceneManager.LoadScene, and == compares it
        // exactly, so "gameplay" does not match "Gameplay".
        return SceneManager.GetActiveScene().name == pName;
    }
}
