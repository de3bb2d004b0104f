/*
 * A click hides the main panel and shows the level panel.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayButton : MonoBehaviour
{
    public GameObject main;
    public GameObject level;

    void OnMouseDown()
    {
        main.SetActive(false);
        level.SetActive(true);
    }
}
