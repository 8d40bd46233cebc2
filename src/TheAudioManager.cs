/*
 * Holds four clips set by the scene and plays one per call through the AudioSource on its own
 * object, looked up again on every call. So_Instance is set only in Awake, so callers can reach it
 * only after the object has been activated.
 */
using UnityEngine;

/// <summary>
/// Plays the game's sounds once each through the AudioSource on the same object.
/// </summary>
public class TheAudioManager : MonoBehaviour
{
    public static TheAudioManager So_Instance;
    public AudioClip m_auStartBattle;
    public AudioClip m_auBossComming;
    public AudioClip m_auButtonClick;
    public AudioClip m_auButtonBack;

    void Awake()
    {
        So_Instance = this;
    }

    public void Sound_StartBattle()
    {
        GetComponent<AudioSource>().PlayOneShot(m_auStartBattle);
    }

    public void Sound_BossComming()
    {
        GetComponent<AudioSource>().PlayOneShot(m_auBossComming);
    }

    public void Sound_Button_Click()
    {
        GetComponent<AudioSource>().PlayOneShot(m_auButtonClick);
    }

    public void Sound_Button_Back()
    {
        GetComponent<AudioSource>().PlayOneShot(m_auButtonBack);
    }
}
