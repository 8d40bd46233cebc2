/*
 * Builds the game's three scenes and plays one full run of them in Main. Each Load method first
 * loads its scene, which destroys every object not marked as kept. It then creates objects through
 * Create, so every field is set before Awake reads it. Nothing moves on its own: Start calls and
 * coroutines happen only inside StandIn.RunFrames. Main runs the Logo scene, presses two MiniMap
 * tiles, then pauses and resumes a Gameplay level and plays it wave by wave until the victory
 * popup is active. The tests reuse Create, CreatePlayer and the Load methods.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start. It does Unity's part for the game's three scenes: it creates each scene's objects with
/// the real scripts, sets the values the scene would hold, runs frames and calls the handlers that
/// the scene's buttons call. The tests load the scenes through it too.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // The tests expect the logo sprite to stay null until the first frame, so the print reads
        // it only after RunFrames.
        LoadLogo(ThePlaformManager.PLATFORM.Android_SYRATRA_TowerDefense);
        // 0.1 s at 0.02 s a frame is five frames.
        StandIn.RunFrames(0.1f);
        Console.WriteLine("Logo: " + Main_Logo.Instance.m_imaLogo.sprite.name + ", store: " + TheStringDefine.LINK_LIKE_GAME);

        CreatePlayer();
        LoadMiniMap();
        StandIn.RunFrames(0.1f);
        // POP_MINILEVEL is the object LoadMiniMap built the Screen_MiniMap on, so the tiles are
        // reached through it.
        Screen_MiniMap pStage = ThePopUpManager.Instance.POP_MINILEVEL.GetComponent<Screen_MiniMap>();
        // Index 2 is tile 3, which LoadMiniMap leaves locked, so the fight button stays hidden.
        // Index 1 is the unlocked tile 2, which the tests expect to show it.
        foreach (int i in new int[] { 2, 1 })
        {
            pStage.m_arrMiniMap[i].Button_Play();
            Console.WriteLine("Tile " + (i + 1) + ": " + pStage.m_txtInfo_Difficult.text + ", " + pStage.m_txtInfo.text + ", fight button shown: " + pStage.m_buFight.gameObject.activeSelf);
        }

        // Three waves; the frames that follow let the level's setup set the coins and hearts that
        // the next line prints.
        LoadGameplay(3);
        StandIn.RunFrames(0.1f);
        Console.WriteLine("Coins: " + ThePlayerManager.Instance.iMyCoin + ", hearts: " + ThePlayerManager.Instance.iHeart);
        // The tests expect a loaded wave's enemies to leave the pool about one second later, so
        // 1.5 s of frames is enough to see them in PrintEnemies.
        TheLevel.Instance.LoadWave(0);
        TheGameStatusManager.Instance.SetPlaying();
        StandIn.RunFrames(1.5f);
        PrintEnemies();

        // The tests expect pausing to show POP_PAUSE and set the time scale to 0.
        TheGameStatusManager.Instance.SetPausing();
        Console.WriteLine("Paused, time scale: " + Time.timeScale);
        // The pause popup must be hidden before HidePopUpState, because the tests expect the time
        // scale to come back only once no popup is showing.
        ThePopUpManager.Instance.POP_PAUSE.SetActive(false);
        TheGameStatusManager.Instance.HidePopUpState();
        TheGameStatusManager.Instance.SetResuming();
        Console.WriteLine("Resumed, time scale: " + Time.timeScale);

        // Each pass clears the wave so the next one can load. 4.5 s covers the four-second victory
        // delay and the one-second spawn delay. The loop ends only once the victory popup is
        // active.
        while (!ThePopUpManager.Instance.POP_VITORY.activeSelf)
        {
            BeatAllEnemies();
            TheGameStatusManager.Instance.SetLoaddingNewWave();
            StandIn.RunFrames(4.5f);
            Console.WriteLine(Main_GamePlay.Instance.m_txtWave.text);
            PrintEnemies();
        }
        Console.WriteLine("Victory popup shown");
    }

    /// <summary>
    /// Stands in for the towers, which are not among the scripts: every enemy of the wave is beaten.
    /// </summary>
    public static void BeatAllEnemies()
    {
        // Deactivating every pooled enemy empties the field the same way beaten enemies would.
        TheLevel.Instance.LIST_POOL_EVIL.ForEach(p => Array.ForEach(p.ArrayEvil, e => e.SetActive(false)));
    }

    static void PrintEnemies()
    {
        foreach (TheLevel.POOL_EVIL pPool in TheLevel.Instance.LIST_POOL_EVIL)
        {
            // Only active entries are on the field; inactive ones are still waiting in the pool.
            foreach (GameObject pEvil in Array.FindAll(pPool.ArrayEvil, e => e.activeSelf))
            {
                EnemyClass pEnemy = pEvil.GetComponent<EnemyClass>();
                Console.WriteLine("  " + pPool.pTypeEvil + " moves after " + pEnemy.m_fTimeDelayToMove + " s" + (pEnemy.m_bIsBoss ? ", the BOSS with blood " + pEnemy.m_iBlood : ""));
            }
        }
    }

    /// <summary>
    /// Adds T to a new object, sets the scene's values on it, then activates it, which runs Awake.
    /// </summary>
    public static T Create<T>(string pName, Action<T> pSet = null) where T : Component, new()
    {
        GameObject pObject = new GameObject(pName);
        // AddComponent's Attach wakes a behaviour only on an active object. Starting inactive
        // holds Awake back until pSet has filled the fields; without it, Awake would run with them
        // unset.
        pObject.SetActive(false);
        T pComponent = pObject.AddComponent<T>();
        // pSet runs at once, inside this call, so lambdas that capture a loop variable see that
        // iteration's value.
        pSet?.Invoke(pComponent);
        pObject.SetActive(true);
        return pComponent;
    }

    static AudioClip Clip(string pName)
    {
        // The clip carries only a name, which AudioSource prints and the tests search the console
        // for.
        return new AudioClip { name = pName };
    }

    public static ThePlaformManager LoadLogo(ThePlaformManager.PLATFORM pPlatform)
    {
        // Destroys everything not kept, so the previous scene's managers are gone before these are
        // created.
        SceneManager.LoadScene("Logo");
        Create<Main_Logo>("Main_Logo", m => m.m_imaLogo = Create<Image>("Logo"));
        // The manager is returned so a caller can change eLogo before the first frame's Start uses
        // it.
        return Create<ThePlaformManager>("PlatformManager", p =>
        {
            p.ePlatform = pPlatform;
            p.eLogo = ThePlaformManager.LOGO.SyraTras;
            p.m_sprSoldatiaStudio = new Sprite { name = "SoldatiaStudio" };
            p.m_sprSyraTras = new Sprite { name = "SyraTras" };
        });
    }

    /// <summary>
    /// The player and hero managers, created once and kept across scenes.
    /// </summary>
    public static void CreatePlayer()
    {
        Create<ThePlayerManager>("PlayerManager");
        Create<TheHeroManager>("HeroManager");
    }

    /// <summary>
    /// A popup, hidden until a script shows it.
    /// </summary>
    static GameObject PopUp(string pName)
    {
        GameObject pPopUp = new GameObject(pName);
        // Created inactive so that ShowingPopup reads false until a script shows it.
        pPopUp.SetActive(false);
        return pPopUp;
    }

    /// <summary>
    /// Both the MiniMap and Gameplay scenes need the popup and audio managers. Only POP_MINILEVEL
    /// differs between them.
    /// </summary>
    static void CreateSceneManagers(GameObject pMiniLevel)
    {
        Create<ThePopUpManager>("PopUpManager", p =>
        {
            p.POP_VITORY = PopUp("PopUp_Vitory");
            p.POP_GAMEOVER = PopUp("PopUp_GameOver");
            p.POP_PAUSE = PopUp("PopUp_Pause");
            p.POP_TUTORIAL = PopUp("PopUp_Tutorial");
            p.POP_MINILEVEL = pMiniLevel;
        });
        Create<TheAudioManager>("AudioManager", a =>
        {
            // Added before activation, because every Sound_ method looks the AudioSource up on
            // this object.
            a.gameObject.AddComponent<AudioSource>();
            a.m_auStartBattle = Clip("start_battle");
            a.m_auBossComming = Clip("boss_comming");
            a.m_auButtonClick = Clip("button_click");
            a.m_auButtonBack = Clip("button_back");
        });
    }

    public static void LoadMiniMap()
    {
        SceneManager.LoadScene("MiniMap");
        Screen_MiniMap pStage = Create<Screen_MiniMap>("PopUp_MiniLevel", s =>
        {
            s.m_txtInfo_Difficult = Create<Text>("Difficult");
            s.m_txtInfo = Create<Text>("Info");
            s.m_buFight = Create<Button>("Fight");
            // Three empty slots, filled by the loop below once the stage exists.
            s.m_arrMiniMap = new TheMiniMap[3];
        });
        GameObject pTiles = new GameObject("Tiles");
        // The tiles hang under the stage object, so they are active in the hierarchy only while
        // the stage is.
        pTiles.transform.parent = pStage.transform;
        for (int i = 0; i < 3; i++)
        {
            pStage.m_arrMiniMap[i] = Create<TheMiniMap>("Tile_" + (i + 1), t =>
            {
                t.transform.parent = pTiles.transform;
                t.m_iIndex = i + 1;
                t.m_txtTitle = Create<Text>("Title");
                // Old positions are x = 0, 2 and 4 for tiles 1 to 3.
                t.m_vOldPos = new Vector2(2 * i, 0);
                // Tiles 1 and 2 are unlocked, tile 3 is locked.
                t.m_bUnlock = i < 2;
            });
        }
        // Here POP_MINILEVEL is the active stage itself, so ShowingPopup reads true in this scene
        // until it is hidden.
        CreateSceneManagers(pStage.gameObject);
    }

    /// <summary>
    /// The Gameplay scene with two enemy kinds, both in the level, and pWaves waves left empty.
    /// </summary>
    public static void LoadGameplay(int pWaves)
    {
        SceneManager.LoadScene("Gameplay");
        Create<TheGameStatusManager>("GameStatusManager");
        Create<TheEvilConfigManager>("EvilConfigManager", e =>
        {
            e.LIST_EVIL_IN_GAME = new List<TheEvilConfigManager.INFOR_EVIL>();
            for (int i = 0; i < 2; i++)
            {
                EnemyClass pPrefab = Create<EnemyClass>("Evil_" + (i + 1), p =>
                {
                    p.m_iMaxBlood = 100;
                    p.m_fSpeed = 1;
                });
                // Added after Create, because EnemyClass.SpeedAnimation reads the Animator from
                // the same object.
                pPrefab.gameObject.AddComponent<Animator>();
                e.LIST_EVIL_IN_GAME.Add(new TheEvilConfigManager.INFOR_EVIL { ePrefab = pPrefab.gameObject });
            }
        });
        // In Gameplay, POP_MINILEVEL is a new hidden object, so it never counts as a showing
        // popup.
        CreateSceneManagers(PopUp("PopUp_MiniLevel"));
        Create<Main_GamePlay>("Main_GamePlay", m =>
        {
            m.m_txtHeart = Create<Text>("Heart");
            m.m_txtWave = Create<Text>("Wave");
        });
        Create<TheLevelManager>("LevelManager");
        Create<TheLayerTriggerManager>("Background", l => l.eLayerTrigger = TheLayerTriggerManager.LAYER_TRIGGER.Background);
        Create<TheLevel>("Level", l =>
        {
            // One flag per entry of LIST_EVIL_IN_GAME; the tests expect a pool for each of the two
            // kinds.
            l.ARR_EVIL_IN_LEVEL = new bool[] { true, true };
            l.LIST_POOL_EVIL = new List<TheLevel.POOL_EVIL>();
            l.LIST_WAVE = new List<TheLevel.WAVE_CONFIG>();
            for (int i = 0; i < pWaves; i++)
            {
                l.LIST_WAVE.Add(new TheLevel.WAVE_CONFIG { Name = "Wave " + (i + 1), LIST_MINI_WAVE = new TheLevel.MINI_WAVE[0] });
            }
            // The tests expect these 20 lives to become the player's hearts.
            l.m_iPlayerLives = 20;
        });
    }
}
