/*
 * Builds and runs a level's enemy waves. Awake creates pools of inactive enemies for every type
 * flagged in ARR_EVIL_IN_LEVEL. It fills each wave's mini waves with random enemy types and
 * counts, then sets the player's starting hearts and coins. LoadWave, called per wave from
 * TheGameStatusManager, activates pooled enemies for one wave and staggers their start. One enemy
 * of the last wave is turned into a boss. A tutorial popup is shown on the very first mini level.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TheLevel : MonoBehaviour
{
    public static TheLevel Instance;
    public int m_iCoinConfigEachLevel;
    /// <summary>
    /// Indexed by EVIL_TYPE value; each true entry gets a pool of its own.
    /// </summary>
    public bool[] ARR_EVIL_IN_LEVEL;
    //POOL GAMELAY

    [System.Serializable]
    public struct POOL_EVIL
    {
        public TheEvilConfigManager.EVIL_TYPE pTypeEvil;
        public GameObject[] ArrayEvil;
    }

    /// <summary>
    /// Filled in CreateLevel with one entry per enabled type, in type order.
    /// </summary>
    public List<POOL_EVIL> LIST_POOL_EVIL;

    //MINI WAVE
    [System.Serializable]
    public struct MINI_WAVE
    {
        public TheEvilConfigManager.EVIL_TYPE eEvilType;
        /// <summary>
        /// Number of enemies this mini wave spawns.
        /// </summary>
        public int iNumber;
    }

    //WAVE

    [System.Serializable]
    public struct WAVE_CONFIG
    {
        public string Name;
        public MINI_WAVE[] LIST_MINI_WAVE;
    }

    //moving path
    public enum ROAD
    {
        Road_1,
        Road_2,
        Road_3,
        Road_4,
    }

    public List<Vector2> LIST_MOVING_PATH_1;
    public List<Vector2> LIST_MOVING_PATH_2;
    public List<Vector2> LIST_MOVING_PATH_3;
    public List<Vector2> LIST_MOVING_PATH_4;

    /// <summary>
    /// TheGameStatusManager treats a value of zero or less as a cleared wave.
    /// </summary>
    public int iTotalEvil;
    public int iTotalWave;

    public int m_iGiftGem3Stars;
    public int m_iGiftGem2Stars;
    public int m_iGiftGem1Stars;

    public int m_iPlayerLives;

    public List<WAVE_CONFIG> LIST_WAVE;
    /// <summary>
    /// Set when the boss is made, so only one enemy per level gets boss stats.
    /// </summary>
    bool m_bIsBoss;

    void Awake()
    {
        Instance = this;
        
        // CreateLevel may give empty waves random mini waves but never changes LIST_WAVE.Count, so
        // iTotalWave read next is unaffected.
        CreateLevel();
        iTotalWave = LIST_WAVE.Count;
        ThePlayerManager.Instance.iMyCurrentWave = 0;
        if (iTotalWave < 6)
        {
            // With 4 waves and unit U this gives 4 × (U − 4); the next line adds the same amount
            // again, doubling it to 8 × (U − 4). From 6 waves on, no doubling happens.
            m_iCoinConfigEachLevel = iTotalWave * (GameConfig.UNIT_COIN_FOR_EATCH_WAVE_OF_LEVEL - iTotalWave);
            m_iCoinConfigEachLevel += (int)(m_iCoinConfigEachLevel * 1f);
        }
        else
        {
            m_iCoinConfigEachLevel = iTotalWave * (GameConfig.UNIT_COIN_FOR_EATCH_WAVE_OF_LEVEL - iTotalWave);
        }
        // Hearts and coins are reset from this level's config each time a level loads.
        ThePlayerManager.Instance.iHeart = m_iPlayerLives;
        ThePlayerManager.Instance.iMyCoin = m_iCoinConfigEachLevel;
    }

    void Start()
    {
        StartCoroutine(IE_Tutorial(0.5f));
    }

    IEnumerator IE_Tutorial(float pTime)
    {
        yield return new WaitForSeconds(pTime);
        // The tutorial shows only on level 0, mini level 1, half a second after Start.
        if (ThePlayerManager.Instance.iLevelCurrent == 0 && ThePlayerManager.Instance.iMiniLevel == 1)
        {
            ThePopUpManager.Instance.Show_Tutorial();
        }
    }

    void CreateLevel()
    {
        //CreatePool
        for (int i = 0; i < ARR_EVIL_IN_LEVEL.Length; i++)
        {
            if (ARR_EVIL_IN_LEVEL[i])
            {
                POOL_EVIL Pools;
                // The type comes from the array index, so ARR_EVIL_IN_LEVEL and LIST_EVIL_IN_GAME
                // must follow EVIL_TYPE order.
                Pools.pTypeEvil = (TheEvilConfigManager.EVIL_TYPE)i;
                // Each pool has 12 objects. When all 12 of a type are active, IE_LoadWave finds no
                // free slot and that spawn does not happen.
                Pools.ArrayEvil = new GameObject[12];

                for (int j = 0; j < Pools.ArrayEvil.Length; j++)
                {
                    // Enemies are created at GameConfig.SAFE_POSTION and disabled until a wave
                    // activates them.
                    Pools.ArrayEvil[j] = Instantiate(TheEvilConfigManager.Instance.LIST_EVIL_IN_GAME[i].ePrefab, GameConfig.SAFE_POSTION, Quaternion.identity) as GameObject;
                    Pools.ArrayEvil[j].SetActive(false);
                }
                LIST_POOL_EVIL.Add(Pools);
            }

        }
        //CreateWave
        for (int i = 0; i < LIST_WAVE.Count; i++)
        {
            WAVE_CONFIG pWave;
            pWave = LIST_WAVE[i];
            // Integer Random.Range excludes its maximum, so the first three waves get 1 or 2 mini
            // waves and later waves get 3 to 5.
            if (pWave.LIST_MINI_WAVE.Length == 0)
            {
                if (i < 3)
                {
                    pWave.LIST_MINI_WAVE = new MINI_WAVE[UnityEngine.Random.Range(1, 3)];
                }
                else
                {
                    pWave.LIST_MINI_WAVE = new MINI_WAVE[UnityEngine.Random.Range(3, 6)];
                }
                // The wave is a struct copy, so the new array must be written back; the array
                // itself is shared, so filling it below also fills the list entry.
                LIST_WAVE[i] = pWave;
            }

            // Every wave, including those configured in the Inspector, has its mini-wave types and
            // counts replaced with random ones.
            for (int j = 0; j < pWave.LIST_MINI_WAVE.Length; j++)
            {
                MINI_WAVE pMiniWave;
                // At least one pool must exist, or indexing LIST_POOL_EVIL fails.
                pMiniWave.eEvilType = LIST_POOL_EVIL[UnityEngine.Random.Range(0, LIST_POOL_EVIL.Count)].pTypeEvil;
                // Waves with 1 or 2 mini waves spawn 6 to 9 per mini wave; larger waves spawn 5 to
                // 9.
                if (pWave.LIST_MINI_WAVE.Length <= 2)
                    pMiniWave.iNumber = UnityEngine.Random.Range(6, 10);
                else if (pWave.LIST_MINI_WAVE.Length > 2 && pWave.LIST_MINI_WAVE.Length < 5)
                    pMiniWave.iNumber = UnityEngine.Random.Range(5, 10);
                else
                    pMiniWave.iNumber = UnityEngine.Random.Range(5, 10);
                // Each recorded loss removes 3 enemies. A count of 7 with 2 losses becomes 1 and
                // stays 1; with 3 losses it becomes −2 and is reset to 3.
                pMiniWave.iNumber -= 3 * ThePlayerManager.Instance.m_iNumOfLoser;
                if (pMiniWave.iNumber <= 0)
                {
                    pMiniWave.iNumber = 3;
                }
                pWave.LIST_MINI_WAVE[j] = pMiniWave;
            }
        }
    }

    public void LoadWave(int pWaveIndex)
    {
        StartCoroutine(IE_LoadWave(pWaveIndex));
    }

    public IEnumerator IE_LoadWave(int pWaveIndex)
    {
        // All spawns of the wave then happen within a single frame, since nothing below yields
        // except the early exit.
        yield return new WaitForSeconds(1);
        Debug.Log("MINI: " + pWaveIndex);
        WAVE_CONFIG pWave = LIST_WAVE[pWaveIndex];
        for (int i = 0; i < pWave.LIST_MINI_WAVE.Length; i++)
        {
            TheEvilConfigManager.EVIL_TYPE pEvilType = pWave.LIST_MINI_WAVE[i].eEvilType;
            for (int j = 0; j < pWave.LIST_MINI_WAVE[i].iNumber; j++)
            {
                // Spawning stops once the gameplay controller is gone or shutting down.
                if (!Main_GamePlay.Instance || Main_GamePlay.Instance.m_bIsShuttingDown)
                    yield break;
                for (int k = 0; k < LIST_POOL_EVIL.Count; k++)
                {
                    if (pEvilType == LIST_POOL_EVIL[k].pTypeEvil)
                    {
                        // Each enemy takes the first inactive pool slot.
                        for (int l = 0; l < LIST_POOL_EVIL[k].ArrayEvil.Length; l++)
                        {
                            if (!LIST_POOL_EVIL[k].ArrayEvil[l].activeInHierarchy)
                            {
                                LIST_POOL_EVIL[k].ArrayEvil[l].SetActive(true);
                                LIST_POOL_EVIL[k].ArrayEvil[l].GetComponent<EnemyClass>().Init();
                                // The boss is chosen by pool slot, not spawn order. If the last
                                // mini wave has 8 enemies, the first enemy of the last wave to
                                // take slot 7 becomes the boss.
                                if (!m_bIsBoss && pWaveIndex == LIST_WAVE.Count - 1
                                    && l == pWave.LIST_MINI_WAVE[pWave.LIST_MINI_WAVE.Length - 1].iNumber - 1)
                                {
                                    TheAudioManager.So_Instance.Sound_BossComming();
                                    m_bIsBoss = true;
                                    LIST_POOL_EVIL[k].ArrayEvil[l].GetComponent<EnemyClass>().m_bIsBoss = true;
                                    // The boss grows by 0.3 per axis, gets 20 times the health and
                                    // is refilled to it, and moves at 0.4 speed with its animation
                                    // slowed to match.
                                    LIST_POOL_EVIL[k].ArrayEvil[l].GetComponent<EnemyClass>().gameObject.transform.localScale += Vector3.one * 0.3f;
                                    LIST_POOL_EVIL[k].ArrayEvil[l].GetComponent<EnemyClass>().m_iMaxBlood *= 20;
                                    LIST_POOL_EVIL[k].ArrayEvil[l].GetComponent<EnemyClass>().m_iBlood = LIST_POOL_EVIL[k].ArrayEvil[l].GetComponent<EnemyClass>().m_iMaxBlood;
                                    LIST_POOL_EVIL[k].ArrayEvil[l].GetComponent<EnemyClass>().m_fSpeed *= 0.4f;
                                    LIST_POOL_EVIL[k].ArrayEvil[l].GetComponent<EnemyClass>().SpeedAnimation(0.4f);
                                }
                                // Start delay is 3 times the slot index, so slot 0 moves at once
                                // and slot 4 waits 12.
                                LIST_POOL_EVIL[k].ArrayEvil[l].GetComponent<EnemyClass>().m_fTimeDelayToMove = 3 * l;
                                break;
                            }
                        }
                        // At most one enemy is spawned per count step, even when no free slot was
                        // found.
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Appends every element of pFrom onto pTo.
    /// </summary>
    public void CopyList(List<Vector2> pFrom, List<Vector2> pTo)
    {
        // pTo is not cleared first, so calling this twice with the same source duplicates its
        // points.
        for (int i = 0; i < pFrom.Count; i++)
        {
            pTo.Add(pFrom[i]);
        }
    }
}
