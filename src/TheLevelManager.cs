/*
 * Singleton that copies the player's current level into m_iLevel at Start; m_iTotalWave and
 * MOVING_PATH are only declared here.
 */
using UnityEngine;

public class TheLevelManager : MonoBehaviour {

    public static TheLevelManager Instance;
    public enum MOVING_PATH
    {
        Road_1,
        Road_2,
        Road_3,
        Road_4,
        Road_Air
    }

    public int m_iLevel;
    public int m_iTotalWave;

	void Awake () {
        Instance = this;
	}

    void Start()
    {
        m_iLevel = ThePlayerManager.Instance.iLevelCurrent;
    }
}
