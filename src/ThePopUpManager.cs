/*
 * Holds the five popup objects the scene assigns. Four of them are shown through ShowPopUp, which
 * activates the object and then calls TheGameStatusManager.Instance, so that manager must exist
 * before any Show_ call. POP_MINILEVEL has no Show_ method here, but ShowingPopup still counts it.
 */
using UnityEngine;

/// <summary>
/// Shows the game's popups. A popup stops play under it through TheGameStatusManager.
/// </summary>
public class ThePopUpManager : MonoBehaviour
{
    public static ThePopUpManager Instance;
    public GameObject POP_VITORY;
    public GameObject POP_GAMEOVER;
    public GameObject POP_PAUSE;
    public GameObject POP_TUTORIAL;
    public GameObject POP_MINILEVEL;

    void Awake()
    {
        Instance = this;
    }

    public void Show_PopUp_Vitory()
    {
        ShowPopUp(POP_VITORY);
    }

    public void Show_PopUp_GameOver()
    {
        ShowPopUp(POP_GAMEOVER);
    }

    public void Show_PopUp_Pause()
    {
        ShowPopUp(POP_PAUSE);
    }

    public void Show_Tutorial()
    {
        ShowPopUp(POP_TUTORIAL);
    }

    void ShowPopUp(GameObject pPopUp)
    {
        pPopUp.SetActive(true);
        TheGameStatusManager.Instance.ShowPopUpState();
    }

    public bool ShowingPopup()
    {
        // Every popup field must be assigned before this is called.
        return POP_VITORY.activeSelf || POP_GAMEOVER.activeSelf || POP_PAUSE.activeSelf || POP_TUTORIAL.activeSelf || POP_MINILEVEL.activeSelf;
    }
}
