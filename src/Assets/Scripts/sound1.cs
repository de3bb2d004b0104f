/*
 * Clicking sets totalsound.SoundState back to 0, shows sound and highscoreButton, and hides
 * musicButton.
 */
using System;
using UnityEngine;

[Serializable]
public class sound1 : MonoBehaviour
{
    public static int soundValue;
    public GameObject sound;
    public GameObject musicButton;
    public GameObject highscoreButton;

    void Start()
    {
    }

    void OnMouseDown()
    {
        totalsound.SoundState = 0;
        sound.SetActive(true);
        musicButton.SetActive(false);
        highscoreButton.SetActive(true);
    }
}
