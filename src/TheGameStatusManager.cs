/*
 * Keeps the current game state as a singleton and runs the side effects of each change. Every
 * setter stores a GAME_STATUS value and then calls SetGameStatus. That method shows the victory,
 * game-over or pause popup. On NewWave it checks hearts and remaining enemies to end the game,
 * advance to the next wave or go back to Playing. Victory is applied four seconds late through a
 * coroutine. ShowPopUpState and HidePopUpState freeze and restore Time.timeScale while popups are
 * open in the Gameplay scene.
 */
using UnityEngine;
using System.Collections;

public class TheGameStatusManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake; other scripts reach the manager only through this static.
    /// </summary>
    public static TheGameStatusManager Instance;
    public enum GAME_STATUS
    {
        Loading,
        Playing,
        Waitting,
        Vitory,
        GameOver,
        Pausing,
        Resuming,
        NewWave
    }

    /// <summary>
    /// Assigning this field directly skips SetGameStatus, so none of the popups or wave checks run;
    /// the Set methods do both steps.
    /// </summary>
    public GAME_STATUS m_eGameStatus;
    /// <summary>
    /// Time scale saved when a popup opens; 0 means nothing is saved yet.
    /// </summary>
    private float m_fPreTimeScale;
    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Loading, Playing, Waitting and Resuming have no side effects here; only Vitory, GameOver,
    /// Pausing and NewWave do anything.
    /// </summary>
    void SetGameStatus()
    {
        switch (m_eGameStatus)
        {
            case GAME_STATUS.Loading:
                {

                }
                break;
            case GAME_STATUS.Playing:
                {

                }
                break;
            case GAME_STATUS.Waitting:
                {

                }
                break;
            case GAME_STATUS.Vitory:
                {
                    Debug.Log("WINNER");
                    ThePopUpManager.Instance.Show_PopUp_Vitory();
                }
                break;
            case GAME_STATUS.GameOver:
                {
                    Debug.Log("GAME OVER");
                    ThePopUpManager.Instance.Show_PopUp_GameOver();
                }
                break;
            case GAME_STATUS.Pausing:
                {
                    ThePopUpManager.Instance.Show_PopUp_Pause();
                }
                break;
            case GAME_STATUS.Resuming:
                {

                }
                break;
            case GAME_STATUS.NewWave:
                {
                    //Check heart
                    if (ThePlayerManager.Instance.iHeart <= 0)
                    {
                        // Hearts at or below zero end the game before any wave logic runs, and the
                        // return skips the checks below.
                        SetGameOver();
                        return;
                    }
                    // The last wave has index iTotalWave - 1. With 5 waves, clearing every enemy
                    // while on wave 4 wins; clearing them on wave 2 loads wave 3 instead.
                    if (TheLevel.Instance.iTotalEvil <= 0 && ThePlayerManager.Instance.iMyCurrentWave == TheLevel.Instance.iTotalWave - 1)
                    {
                        SetVitory();
                    }
                    else if (TheLevel.Instance.iTotalEvil <= 0 && ThePlayerManager.Instance.iMyCurrentWave < TheLevel.Instance.iTotalWave - 1)
                    {
                        TheAudioManager.So_Instance.Sound_StartBattle();
                        // The index must be incremented before LoadWave reads it, or the wave just
                        // cleared would be spawned again.
                        ThePlayerManager.Instance.iMyCurrentWave++;
                        Main_GamePlay.Instance.ShowTextWave();
                        TheLevel.Instance.LoadWave(ThePlayerManager.Instance.iMyCurrentWave);
                        SetPlaying();
                    }
                    else
                    {
                        // Enemies are still alive, so play simply resumes.
                        SetPlaying();
                    }
                }
                break;
            default:
                break;
        }
    }

    public bool isPlaying()
    {
        if (m_eGameStatus == GAME_STATUS.Playing)
        {
            return true;
        }
        return false;
    }

    public void SetLoading()
    {
        m_eGameStatus = GAME_STATUS.Loading;
        SetGameStatus();
    }

    public void SetPlaying()
    {
        m_eGameStatus = GAME_STATUS.Playing;
        SetGameStatus();
    }

    public void SetWaitting()
    {
        m_eGameStatus = GAME_STATUS.Waitting;
        SetGameStatus();
    }

    /// <summary>
    /// The state stays unchanged for 4 seconds and only then becomes Vitory.
    /// </summary>
    public void SetVitory()
    {
        StartCoroutine(IE_Victory(4));
    }

    IEnumerator IE_Victory(float pTime)
    {
        // WaitForSeconds runs on scaled time, so a timeScale of 0 from an open popup also holds
        // this delay.
        yield return new WaitForSeconds(pTime);
        m_eGameStatus = GAME_STATUS.Vitory;
        SetGameStatus();
    }

    public void SetGameOver()
    {
        m_eGameStatus = GAME_STATUS.GameOver;
        SetGameStatus();
    }

    public void SetPausing()
    {
        m_eGameStatus = GAME_STATUS.Pausing;
        SetGameStatus();
    }

    public void SetResuming()
    {
        m_eGameStatus = GAME_STATUS.Resuming;
        SetGameStatus();
    }

    public void SetLoaddingNewWave()
    {
        m_eGameStatus = GAME_STATUS.NewWave;
        SetGameStatus();
    }

    public void ShowPopUpState()
    {
        if (!TheStringDefine.isLoadedScene("Gameplay"))
            return;
        // The scale is saved only when nothing is saved yet, so a second popup does not overwrite
        // it with the 0 set by the first.
        if (m_fPreTimeScale == 0)
        {
            m_fPreTimeScale = Time.timeScale;
        }
        Time.timeScale = 0;
    }

    public void HidePopUpState()
    {
        if (!TheStringDefine.isLoadedScene("Gameplay"))
            return;
        // The scale is restored only when no popup remains. Resetting the saved value to 0 lets
        // the next popup save again.
        if (!ThePopUpManager.Instance.ShowingPopup())
        {
            Time.timeScale = m_fPreTimeScale;
            m_fPreTimeScale = 0;
        }
    }
}
