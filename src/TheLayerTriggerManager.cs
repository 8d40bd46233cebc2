/*
 * Gives its object a fixed z depth, chosen by LAYER_TRIGGER, one second after Start. Depths rise
 * in enum order from 2 for Ui to 8 for Evil. Tower_Sensor gets 9 and Hero_Sensor gets 10 after a
 * further 0.1 second. Hero_Sensor sets local rather than world z, so its depth is relative to its
 * parent.
 */
using UnityEngine;
using System.Collections;

public class TheLayerTriggerManager : MonoBehaviour
{
    public enum LAYER_TRIGGER
    {
        Ui,
        Building,
        Tower,
        Hero,
        Path,
        Background,
        Evil,
        Tower_Sensor,
        Hero_Sensor
    }

    /// <summary>
    /// Chosen in the Inspector and read only after the delay, so a change made within the first
    /// second still takes effect.
    /// </summary>
    public LAYER_TRIGGER eLayerTrigger;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(SetLayer());
    }

    IEnumerator SetLayer()
    {
        // WaitForSeconds uses scaled time, so this depth change waits for as long as the game is
        // frozen at timeScale 0.
        yield return new WaitForSeconds(1);
        switch (eLayerTrigger)
        {
            case LAYER_TRIGGER.Ui:
                {
                    // x and y are kept and only z is replaced.
                    transform.position = new Vector3(transform.position.x, transform.position.y, 2);
                }
                break;
            case LAYER_TRIGGER.Building:
                {
                    transform.position = new Vector3(transform.position.x, transform.position.y, 3);
                }
                break;
            case LAYER_TRIGGER.Tower:
                {
                    transform.position = new Vector3(transform.position.x, transform.position.y, 4);
                }
                break;
            case LAYER_TRIGGER.Hero:
                {
                    transform.position = new Vector3(transform.position.x, transform.position.y, 5);
                }
                break;
            case LAYER_TRIGGER.Path:
                {
                    transform.position = new Vector3(transform.position.x, transform.position.y, 6);
                }
                break;
            case LAYER_TRIGGER.Background:
                {
                    transform.position = new Vector3(transform.position.x, transform.position.y, 7);
                }
                break;
            case LAYER_TRIGGER.Evil:
                {
                    transform.position = new Vector3(transform.position.x, transform.position.y, 8);
                }
                break;

            case LAYER_TRIGGER.Tower_Sensor:
                {
                    // The extra 0.1 second places sensors after the objects whose depth was set at
                    // the one-second mark in the same frame.
                    yield return new WaitForSeconds(0.1f);
                    transform.position = new Vector3(transform.position.x, transform.position.y, 9);
                }
                break;

            case LAYER_TRIGGER.Hero_Sensor:
                {
                    yield return new WaitForSeconds(0.1f);
                    // Because localPosition is used, z 10 is an offset from the parent and not a
                    // world depth.
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 10);
                }
                break;
            default:
                break;
        }
    }
}
