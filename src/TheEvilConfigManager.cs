using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The enemy kinds of the game and their prefabs, in EVIL_TYPE order.
/// </summary>
public class TheEvilConfigManager : MonoBehaviour
{
    public static TheEvilConfigManager Instance;

    public enum EVIL_TYPE
    {
        Evil_1,
        Evil_2,
        Evil_3,
        Evil_4
    }

    [System.Serializable]
    public struct INFOR_EVIL
    {
        public GameObject ePrefab;
    }

    public List<INFOR_EVIL> LIST_EVIL_IN_GAME;

    void Awake()
    {
        Instance = this;
    }
}
