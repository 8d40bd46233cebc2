/*
 * xUnit tests that build scenes through Program, run frames with StandIn.RunFrames, and then read
 * fields, popup activity, console output and Time.timeScale. The constructor gives each test a
 * fresh scene with a new player. Sounds captures console output during an action, which is how the
 * tests see which clips played. Pool and SetWave reach into TheLevel to find a kind's pool or to
 * replace a wave with a known one. Tests run one at a time because the scripts share static
 * singletons and Time.timeScale.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts keep static Instance singletons and Time.timeScale.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts in a new scene with the kept player, as after the MiniMap scene's tile 2.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Resets the time scale that the popup tests change. Loading "Test" destroys the previous
    /// test's objects that were not kept. One frame then gives the new managers any Start call
    /// before the test runs.
    /// </summary>
    public GameTests()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("Test");
        Program.CreatePlayer();
        ThePlayerManager.Instance.iMiniLevel = 2;
        StandIn.RunFrames(StandIn.FRAME_TIME);
    }

    static string Sounds(Action pAction)
    {
        TextWriter pConsole = Console.Out;
        StringWriter pOutput = new StringWriter();
        Console.SetOut(pOutput);
        try
        {
            pAction();
        }
        finally
        {
            Console.SetOut(pConsole);
        }
        return pOutput.ToString();
    }

    static GameObject[] Pool(TheEvilConfigManager.EVIL_TYPE pType)
    {
        // Returns the array of the first pool whose kind matches.
        return TheLevel.Instance.LIST_POOL_EVIL.Find(p => p.pTypeEvil == pType).ArrayEvil;
    }

    static void SetWave(int pIndex, TheEvilConfigManager.EVIL_TYPE pType, int pNumber)
    {
        // Called after LoadGameplay, this replaces the setup's randomly sized mini waves with one
        // mini wave of a known kind and size.
        TheLevel.MINI_WAVE pMiniWave = new TheLevel.MINI_WAVE { eEvilType = pType, iNumber = pNumber };
        TheLevel.Instance.LIST_WAVE[pIndex] = new TheLevel.WAVE_CONFIG { LIST_MINI_WAVE = new[] { pMiniWave } };
    }

    [Fact]
    public void LevelSetup_FillsPoolsWavesHeartsAndCoins()
    {
        // Set to 3 beforehand, so the assertion of 0 below shows that the setup resets it.
        ThePlayerManager.Instance.iMyCurrentWave = 3;
        Program.LoadGameplay(4);
        Assert.Equal(2, TheLevel.Instance.LIST_POOL_EVIL.Count);
        foreach (TheLevel.POOL_EVIL pPool in TheLevel.Instance.LIST_POOL_EVIL)
        {
            Assert.Equal(12, pPool.ArrayEvil.Length);
            Assert.All(pPool.ArrayEvil, e => Assert.False(e.activeSelf));
            Assert.All(pPool.ArrayEvil, e => Assert.Equal(GameConfig.SAFE_POSTION, e.transform.position));
        }
        for (int i = 0; i < 4; i++)
        {
            TheLevel.MINI_WAVE[] pMiniWaves = TheLevel.Instance.LIST_WAVE[i].LIST_MINI_WAVE;
            // The first three of the four waves get 1 or 2 mini waves, and the last gets 3 to 5.
            // Mini waves hold 6 to 9 enemies when there are at most two of them, otherwise 5 to 9.
            Assert.InRange(pMiniWaves.Length, i < 3 ? 1 : 3, i < 3 ? 2 : 5);
            Assert.All(pMiniWaves, m => Assert.InRange(m.iNumber, pMiniWaves.Length <= 2 ? 6 : 5, 9));
        }
        Assert.Equal(4, TheLevel.Instance.iTotalWave);
        Assert.Equal(0, ThePlayerManager.Instance.iMyCurrentWave);
        Assert.Equal(20, ThePlayerManager.Instance.iHeart);
        // With 4 waves the expected coins are 2 * 4 * (50 - 4) = 368.
        Assert.Equal(2 * 4 * (GameConfig.UNIT_COIN_FOR_EATCH_WAVE_OF_LEVEL - 4), ThePlayerManager.Instance.iMyCoin);
    }

    [Fact]
    public void LevelSetup_LossesShrinkMiniWavesAndSixWavesAreNotDoubled()
    {
        ThePlayerManager.Instance.m_iNumOfLoser = 1;
        Program.LoadGameplay(6);
        // One loss lowers the first wave's mini waves to 3 to 6 enemies. Six waves give 6 * (50 -
        // 6) = 264 coins, without the factor 2 used for four waves.
        Assert.All(TheLevel.Instance.LIST_WAVE[0].LIST_MINI_WAVE, m => Assert.InRange(m.iNumber, 3, 6));
        Assert.Equal(6 * (GameConfig.UNIT_COIN_FOR_EATCH_WAVE_OF_LEVEL - 6), ThePlayerManager.Instance.iMyCoin);

        ThePlayerManager.Instance.m_iNumOfLoser = 3;
        Program.LoadGameplay(4);
        // Three losses pin every mini wave at exactly 3 enemies.
        TheLevel.Instance.LIST_WAVE.ForEach(w => Assert.All(w.LIST_MINI_WAVE, m => Assert.Equal(3, m.iNumber)));
    }

    [Fact]
    public void Tutorial_ShowsHalfASecondIntoLevelZeroTileOne()
    {
        ThePlayerManager.Instance.iMiniLevel = 1;
        Program.LoadGameplay(1);
        // 0.4 s is 20 frames, then 10 more; the tutorial must appear between 0.4 s and 0.6 s.
        StandIn.RunFrames(0.4f);
        Assert.False(ThePopUpManager.Instance.POP_TUTORIAL.activeSelf);
        StandIn.RunFrames(0.2f);
        Assert.True(ThePopUpManager.Instance.POP_TUTORIAL.activeSelf);
    }

    /// <summary>
    /// Level 0 with tile 2, and level 1 with tile 1, must show no tutorial within a second.
    /// </summary>
    [Theory]
    [InlineData(0, 2)]
    [InlineData(1, 1)]
    public void Tutorial_NotOnOtherTiles(int pLevel, int pTile)
    {
        ThePlayerManager.Instance.iLevelCurrent = pLevel;
        ThePlayerManager.Instance.iMiniLevel = pTile;
        Program.LoadGameplay(1);
        StandIn.RunFrames(1);
        Assert.False(ThePopUpManager.Instance.POP_TUTORIAL.activeSelf);
    }

    [Fact]
    public void WaveSpawning_MiniWavesComeOutOfThePoolAfterOneSecond()
    {
        Program.LoadGameplay(2);
        TheLevel.Instance.LoadWave(0);
        // Nothing leaves the pool by 0.9 s, and everything due has left by 1.1 s.
        StandIn.RunFrames(0.9f);
        TheLevel.Instance.LIST_POOL_EVIL.ForEach(p => Assert.All(p.ArrayEvil, e => Assert.False(e.activeSelf)));
        StandIn.RunFrames(0.2f);
        foreach (TheLevel.MINI_WAVE pMiniWave in TheLevel.Instance.LIST_WAVE[0].LIST_MINI_WAVE)
        {
            for (int l = 0; l < pMiniWave.iNumber; l++)
            {
                EnemyClass pEnemy = Pool(pMiniWave.eEvilType)[l].GetComponent<EnemyClass>();
                Assert.True(pEnemy.gameObject.activeSelf);
                Assert.Equal(100, pEnemy.m_iBlood);
                Assert.False(pEnemy.m_bIsBoss);
                // Enemy l of a mini wave waits 3 * l seconds before moving: 0, 3, 6 and so on.
                Assert.Equal(3 * l, pEnemy.m_fTimeDelayToMove);
            }
        }
    }

    [Fact]
    public void WaveSpawning_MiniWavesOfOneKindTakeTheNextFreeSlots()
    {
        Program.LoadGameplay(2);
        TheLevel.MINI_WAVE pMiniWave = new TheLevel.MINI_WAVE { eEvilType = TheEvilConfigManager.EVIL_TYPE.Evil_2, iNumber = 4 };
        TheLevel.Instance.LIST_WAVE[0] = new TheLevel.WAVE_CONFIG { LIST_MINI_WAVE = new[] { pMiniWave, pMiniWave } };
        TheLevel.Instance.LoadWave(0);
        StandIn.RunFrames(1.1f);
        GameObject[] pPool = Pool(TheEvilConfigManager.EVIL_TYPE.Evil_2);
        Assert.Equal(8, Array.FindAll(pPool, e => e.activeSelf).Length);
        // The second mini wave takes slots 4 to 7. The delay follows the slot, 3 * 7 = 21, not the
        // place within the mini wave, which would give 9.
        Assert.Equal(21, pPool[7].GetComponent<EnemyClass>().m_fTimeDelayToMove);
    }

    [Fact]
    public void WaveSpawning_BossInTheLastWaveOnlyAndOnceALevel()
    {
        Program.LoadGameplay(2);
        SetWave(0, TheEvilConfigManager.EVIL_TYPE.Evil_2, 4);
        SetWave(1, TheEvilConfigManager.EVIL_TYPE.Evil_2, 4);
        GameObject[] pPool = Pool(TheEvilConfigManager.EVIL_TYPE.Evil_2);
        for (int i = 0; i < 3; i++)
        {
            Program.BeatAllEnemies();
            string pSounds = Sounds(() =>
            {
                // Math.Min makes passes 0, 1, 2 load waves 0, 1, 1. Wave 1 is the last wave, and
                // it is loaded twice.
                TheLevel.Instance.LoadWave(Math.Min(i, 1));
                StandIn.RunFrames(1.1f);
            });
            Assert.Equal(4, Array.FindAll(pPool, e => e.activeSelf).Length);
            // Only the first load of the last wave makes a boss, always slot 3, the last of its
            // four. Loading that wave again makes none.
            Assert.Equal(i == 1, pPool[3].GetComponent<EnemyClass>().m_bIsBoss);
            Assert.Equal(i == 1, pSounds.Contains("boss_comming"));
            Assert.DoesNotContain(pPool, e => e != pPool[3] && e.GetComponent<EnemyClass>().m_bIsBoss);
            if (i == 1)
            {
                EnemyClass pBoss = pPool[3].GetComponent<EnemyClass>();
                // The boss is scaled to 1.3, has 2000 blood and moves at 0.4, and its Animator
                // plays at 0.4 too.
                Assert.Equal(1.3f, pBoss.transform.localScale.x, 5);
                Assert.Equal(2000, pBoss.m_iBlood);
                Assert.Equal(0.4f, pBoss.m_fSpeed);
                Assert.Equal(0.4f, pBoss.GetComponent<Animator>().speed);
            }
        }
    }

    [Fact]
    public void GamePhases_VictoryShowsFourSecondsLater()
    {
        Program.LoadGameplay(1);
        TheGameStatusManager.Instance.SetVitory();
        // The victory popup must appear between 3.9 s and 4.1 s after SetVitory.
        StandIn.RunFrames(3.9f);
        Assert.False(ThePopUpManager.Instance.POP_VITORY.activeSelf);
        StandIn.RunFrames(0.2f);
        Assert.True(ThePopUpManager.Instance.POP_VITORY.activeSelf);
        Assert.Equal(TheGameStatusManager.GAME_STATUS.Vitory, TheGameStatusManager.Instance.m_eGameStatus);
    }

    [Fact]
    public void GamePhases_PauseAndGameOverShowPopupsAndTheOthersOnlyRecord()
    {
        Program.LoadGameplay(1);
        TheGameStatusManager pStatus = TheGameStatusManager.Instance;
        Action[] pSetters = { pStatus.SetLoading, pStatus.SetPlaying, pStatus.SetWaitting, pStatus.SetResuming };
        TheGameStatusManager.GAME_STATUS[] pPhases = { TheGameStatusManager.GAME_STATUS.Loading, TheGameStatusManager.GAME_STATUS.Playing, TheGameStatusManager.GAME_STATUS.Waitting, TheGameStatusManager.GAME_STATUS.Resuming };
        for (int i = 0; i < pSetters.Length; i++)
        {
            pSetters[i]();
            Assert.Equal(pPhases[i], pStatus.m_eGameStatus);
            // Of these four, only Playing counts as playing, and none of them shows a popup.
            Assert.Equal(i == 1, pStatus.isPlaying());
            Assert.False(ThePopUpManager.Instance.ShowingPopup());
        }
        // Pausing and game over each show their popup, and pausing also stops isPlaying.
        pStatus.SetPausing();
        Assert.True(ThePopUpManager.Instance.POP_PAUSE.activeSelf);
        Assert.False(pStatus.isPlaying());
        pStatus.SetGameOver();
        Assert.True(ThePopUpManager.Instance.POP_GAMEOVER.activeSelf);
    }

    [Fact]
    public void NextWave_ClearedEarlierWaveLoadsTheNextOne()
    {
        Program.LoadGameplay(3);
        SetWave(1, TheEvilConfigManager.EVIL_TYPE.Evil_2, 2);
        // With the level just set up, asking for a new wave plays the start sound, moves to wave
        // index 1, shown as "WAVE 2/3", and resumes play.
        string pSounds = Sounds(TheGameStatusManager.Instance.SetLoaddingNewWave);
        Assert.Contains("start_battle", pSounds);
        Assert.Equal(1, ThePlayerManager.Instance.iMyCurrentWave);
        Assert.Equal("WAVE 2/3", Main_GamePlay.Instance.m_txtWave.text);
        Assert.True(TheGameStatusManager.Instance.isPlaying());
        StandIn.RunFrames(1.1f);
        // Wave 1 was set to two Evil_2, so after the one-second delay only those two are out.
        Assert.Equal(2, Array.FindAll(Pool(TheEvilConfigManager.EVIL_TYPE.Evil_2), e => e.activeSelf).Length);
        Assert.DoesNotContain(Pool(TheEvilConfigManager.EVIL_TYPE.Evil_1), e => e.activeSelf);
    }

    [Fact]
    public void NextWave_EnemiesLeftLastWaveAndNoHearts()
    {
        Program.LoadGameplay(2);
        TheGameStatusManager pStatus = TheGameStatusManager.Instance;
        // Three enemies still alive: play goes on and the wave index stays at 0.
        TheLevel.Instance.iTotalEvil = 3;
        pStatus.SetLoaddingNewWave();
        Assert.True(pStatus.isPlaying());
        Assert.Equal(0, ThePlayerManager.Instance.iMyCurrentWave);

        TheLevel.Instance.iTotalEvil = 0;
        // No enemies left on wave index 1 of 2, the last wave, leads to victory about four seconds
        // later.
        ThePlayerManager.Instance.iMyCurrentWave = 1;
        pStatus.SetLoaddingNewWave();
        StandIn.RunFrames(4.1f);
        Assert.True(ThePopUpManager.Instance.POP_VITORY.activeSelf);

        ThePlayerManager.Instance.iMyCurrentWave = 0;
        // Zero hearts shows game over at once, without moving to another wave.
        ThePlayerManager.Instance.iHeart = 0;
        pStatus.SetLoaddingNewWave();
        Assert.True(ThePopUpManager.Instance.POP_GAMEOVER.activeSelf);
        Assert.Equal(0, ThePlayerManager.Instance.iMyCurrentWave);
    }

    [Fact]
    public void Popups_StopTimeUntilNoneIsLeftShowing()
    {
        Program.LoadGameplay(1);
        Time.timeScale = 0.5f;
        // Showing a popup stops time.
        ThePopUpManager.Instance.Show_PopUp_Pause();
        Assert.Equal(0, Time.timeScale);
        ThePopUpManager.Instance.Show_Tutorial();
        ThePopUpManager.Instance.POP_PAUSE.SetActive(false);
        TheGameStatusManager.Instance.HidePopUpState();
        // The tutorial is still showing, so hiding only the pause popup keeps time stopped.
        Assert.Equal(0, Time.timeScale);
        ThePopUpManager.Instance.POP_TUTORIAL.SetActive(false);
        TheGameStatusManager.Instance.HidePopUpState();
        // Once no popup is showing, the scale set before the first popup, 0.5, comes back.
        Assert.Equal(0.5f, Time.timeScale);
    }

    [Fact]
    public void Popups_DoNothingOutsideGameplay()
    {
        Program.LoadMiniMap();
        TheGameStatusManager pStatus = Program.Create<TheGameStatusManager>("GameStatusManager");
        // POP_MINILEVEL is the active stage in this scene, so it is hidden first, leaving no popup
        // showing. Neither call may then change the scale outside Gameplay.
        ThePopUpManager.Instance.POP_MINILEVEL.SetActive(false);
        Time.timeScale = 0.5f;
        pStatus.HidePopUpState();
        pStatus.ShowPopUpState();
        Assert.Equal(0.5f, Time.timeScale);
    }

    [Fact]
    public void DifficultyTiles_UnlockedTileShowsItsInfoAndTheFightButton()
    {
        Program.LoadMiniMap();
        Screen_MiniMap pStage = ThePopUpManager.Instance.POP_MINILEVEL.GetComponent<Screen_MiniMap>();
        string pSounds = Sounds(pStage.m_arrMiniMap[1].Button_Play);
        Assert.Equal(ThePlayerManager.DIFFICUTS.NORMAL, ThePlayerManager.Instance.eDifficuts);
        Assert.Equal("NORMAL", pStage.m_txtInfo_Difficult.text);
        // Level 0 is shown as 1, and the tile index as 2.
        Assert.Equal("LEVEL 1 - 2", pStage.m_txtInfo.text);
        Assert.Equal(Vector3.one, pStage.m_arrMiniMap[1].transform.localScale);
        // The chosen tile keeps scale 1 and moves from its old x of 2 to 2.8. Tile 3 is shown at
        // 0.9 scale at its old x of 4.
        Assert.Equal(new Vector3(2.8f, 0, 0), pStage.m_arrMiniMap[1].transform.position);
        Assert.Equal(Vector3.one * 0.9f, pStage.m_arrMiniMap[2].transform.localScale);
        Assert.Equal(new Vector3(4, 0, 0), pStage.m_arrMiniMap[2].transform.position);
        Assert.True(pStage.m_buFight.gameObject.activeSelf);
        Assert.Contains("button_click", pSounds);
    }

    [Fact]
    public void DifficultyTiles_LockedTileOtherIndexWaitAndTitleFont()
    {
        Screen.width = 840;
        Program.LoadMiniMap();
        StandIn.RunFrames(StandIn.FRAME_TIME);
        Screen_MiniMap pStage = ThePopUpManager.Instance.POP_MINILEVEL.GetComponent<Screen_MiniMap>();
        TheMiniMap[] pTiles = pStage.m_arrMiniMap;
        // With a screen width of 840, the titles get font size 20 after one frame.
        Assert.Equal(20, pTiles[0].m_txtTitle.fontSize);

        // The locked tile 3 still sets HARD, but it hides the fight button and plays the back
        // sound.
        string pSounds = Sounds(pTiles[2].Button_Play);
        Assert.Equal(ThePlayerManager.DIFFICUTS.HARD, ThePlayerManager.Instance.eDifficuts);
        Assert.False(pStage.m_buFight.gameObject.activeSelf);
        Assert.Contains("button_back", pSounds);

        pTiles[0].m_iIndex = 4;
        // An index of 4 leaves the difficulty as it was.
        pTiles[0].Button_Play();
        Assert.Equal(ThePlayerManager.DIFFICUTS.HARD, ThePlayerManager.Instance.eDifficuts);

        pTiles[0].m_iIndex = 1;
        // For tile 1, Wait keeps HARD at the default stars and gives EASY with -1 stars. Tile 3
        // with 1 star gives HARD.
        pTiles[0].Wait();
        Assert.Equal(ThePlayerManager.DIFFICUTS.HARD, ThePlayerManager.Instance.eDifficuts);
        pTiles[0].m_iStars = -1;
        pTiles[0].Wait();
        Assert.Equal(ThePlayerManager.DIFFICUTS.EASY, ThePlayerManager.Instance.eDifficuts);
        pTiles[2].m_iStars = 1;
        pTiles[2].Wait();
        Assert.Equal(ThePlayerManager.DIFFICUTS.HARD, ThePlayerManager.Instance.eDifficuts);
    }

    [Fact]
    public void Editions_AndroidFillsTheStringsAndStartShowsTheLogo()
    {
        Program.LoadLogo(ThePlaformManager.PLATFORM.Android_TowerDefense_Freedom);
        // The edition's strings are filled as soon as the Logo scene loads, before any frame runs.
        Assert.Equal("Northwind Studio", TheStringDefine.PUBLISH_NAME);
        Assert.Equal("com.soldatia.lorddefense.hero.viking", TheStringDefine.ID_IAP_GEM_HERO_VIKING);
        Assert.Equal("YOUR_ADMOB_BANNER_ID", GameConfig.ID_ADMOB_BANNER);
        Assert.Null(Main_Logo.Instance.m_imaLogo.sprite);
        // The logo sprite is set only on the first frame.
        StandIn.RunFrames(StandIn.FRAME_TIME);
        Assert.Equal("SyraTras", Main_Logo.Instance.m_imaLogo.sprite.name);
    }

    [Fact]
    public void Editions_IosKeepsTheStringsAndTheOtherLogo()
    {
        Program.LoadLogo(ThePlaformManager.PLATFORM.Android_SYRATRA_TowerDefense);
        // The second load's edition replaces the first one's strings. Changing eLogo before any
        // frame runs selects the other sprite, m_sprSoldatiaStudio.
        Program.LoadLogo(ThePlaformManager.PLATFORM.iOS_TowerDefense_Freedom).eLogo = ThePlaformManager.LOGO.SoldatiaLogo;
        Assert.Equal("Fabrikam Studio", TheStringDefine.PUBLISH_NAME);
        Assert.Equal("com.syratra.td.pack_5", TheStringDefine.ID_IAP_GEM_PACK_5);
        StandIn.RunFrames(StandIn.FRAME_TIME);
        Assert.Equal("SoldatiaStudio", Main_Logo.Instance.m_imaLogo.sprite.name);
    }

    [Fact]
    public void LayerDepth_EachKindMovesToItsZOneSecondAfterStart()
    {
        List<TheLayerTriggerManager> pLayers = new List<TheLayerTriggerManager>();
        // Each created layer is stored at its enum value, so this relies on Ui being 0 and the
        // kinds up to Evil being consecutive. The captured k is read inside Create, during the
        // same pass of the loop.
        for (TheLayerTriggerManager.LAYER_TRIGGER k = TheLayerTriggerManager.LAYER_TRIGGER.Ui; k <= TheLayerTriggerManager.LAYER_TRIGGER.Evil; k++)
        {
            pLayers.Add(Program.Create<TheLayerTriggerManager>(k.ToString(), l => l.eLayerTrigger = k));
            pLayers[(int)k].transform.position = new Vector3(1, 2, 0);
        }
        StandIn.RunFrames(0.9f);
        pLayers.ForEach(l => Assert.Equal(0, l.transform.position.z));
        StandIn.RunFrames(0.2f);
        // Every kind keeps z = 0 until after 0.9 s, then moves to its enum value + 2 by 1.1 s.
        pLayers.ForEach(l => Assert.Equal(new Vector3(1, 2, (int)l.eLayerTrigger + 2), l.transform.position));
    }

    [Fact]
    public void LayerDepth_SensorsMoveAFurtherTenthOfASecondLater()
    {
        TheLayerTriggerManager pTower = Program.Create<TheLayerTriggerManager>("Tower_Sensor", l => l.eLayerTrigger = TheLayerTriggerManager.LAYER_TRIGGER.Tower_Sensor);
        TheLayerTriggerManager pHero = Program.Create<TheLayerTriggerManager>("Hero_Sensor", l => l.eLayerTrigger = TheLayerTriggerManager.LAYER_TRIGGER.Hero_Sensor);
        pHero.transform.parent = new GameObject("Hero").transform;
        pHero.transform.parent.position = new Vector3(0, 0, 5);
        StandIn.RunFrames(1.1f);
        Assert.Equal(0, pTower.transform.position.z);
        // At 1.1 s, both sensors are still at local z 0, so the hero sensor's world z is its
        // parent's 5.
        Assert.Equal(5, pHero.transform.position.z);
        StandIn.RunFrames(0.1f);
        Assert.Equal(9, pTower.transform.position.z);
        // By 1.2 s the tower sensor is at z 9, and the hero sensor's local z is 10, which puts its
        // world z at 15.
        Assert.Equal(10, pHero.transform.localPosition.z);
    }

    [Fact]
    public void PlayerAndHero_StayWhenANewSceneLoads()
    {
        ThePlayerManager pPlayer = ThePlayerManager.Instance;
        TheHeroManager pHeroes = TheHeroManager.Instance;
        pHeroes.m_iMaxLevel = 30;
        GameObject pOther = new GameObject("Other");
        SceneManager.LoadScene("Gameplay");
        Assert.True(pPlayer);
        Assert.True(pHeroes);
        // The bool conversion is false only for destroyed objects. The player and hero managers
        // survive the load, and the other object does not.
        Assert.False(pOther);
        Assert.Equal(30, TheHeroManager.Instance.m_iMaxLevel);
    }

    [Fact]
    public void PlayerState_AddHeartPlayerInitAndTheLevelManager()
    {
        ThePlayerManager pPlayer = ThePlayerManager.Instance;
        pPlayer.iLevelCurrent = 2;
        Program.LoadGameplay(1);
        Assert.Equal(0, TheLevelManager.Instance.m_iLevel);
        StandIn.RunFrames(StandIn.FRAME_TIME);
        // TheLevelManager takes the player's current level, 2, on its first frame, not when it is
        // created.
        Assert.Equal(2, TheLevelManager.Instance.m_iLevel);
        pPlayer.AddHeart(3);
        // AddHeart adds to the 20 hearts from the level and updates the heart text.
        Assert.Equal(23, pPlayer.iHeart);
        Assert.Equal("23", Main_GamePlay.Instance.m_txtHeart.text);
        pPlayer.Player_Init();
        // Player_Init clears the static Instance, but the object itself remains alive.
        Assert.Null(ThePlayerManager.Instance);
        Assert.True(pPlayer);
    }

    [Fact]
    public void CopyList_AppendsEveryPointOfTheFirstListOntoTheSecond()
    {
        Program.LoadGameplay(1);
        List<Vector2> pPath = new List<Vector2> { new Vector2(0, 0) };
        TheLevel.Instance.CopyList(new List<Vector2> { new Vector2(1, 1), new Vector2(2, 2) }, pPath);
        // CopyList appends the first list's points, in order, after the second list's existing
        // ones.
        Assert.Equal(new[] { new Vector2(0, 0), new Vector2(1, 1), new Vector2(2, 2) }, pPath);
    }
}
