using UnityEngine;

public class GameConfig
{
    /// <summary>
    /// The coins each wave of a level is worth.
    /// </summary>
    public const int UNIT_COIN_FOR_EATCH_WAVE_OF_LEVEL = 50;

    /// <summary>
    /// Off screen, where pooled enemies wait.
    /// </summary>
    public static readonly Vector3 SAFE_POSTION = new Vector3(-100, -100, 0);

    public static string ID_ADMOB_BANNER;
    public static string ID_ADMOB_INTERSTITIAL;
    public static string ID_ADMOB_REWARDED_VIDEO;
}
