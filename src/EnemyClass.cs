using UnityEngine;

/// <summary>
/// An enemy, on each enemy prefab.
/// </summary>
public class EnemyClass : MonoBehaviour
{
    public bool m_bIsBoss;
    public int m_iMaxBlood;
    public int m_iBlood;
    public float m_fSpeed;
    public float m_fTimeDelayToMove;

    /// <summary>
    /// Readies a pooled enemy for a new spawn.
    /// </summary>
    public void Init()
    {
        m_bIsBoss = false;
        m_iBlood = m_iMaxBlood;
    }

    public void SpeedAnimation(float pSpeed)
    {
        GetComponent<Animator>().speed = pSpeed;
    }
}
