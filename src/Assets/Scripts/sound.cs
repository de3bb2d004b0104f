/*
 * Clicking sets totalsound.SoundState to 1, the state sounbuttons mirrors, hides soundOffButton
 * and highscoreButton, and shows sound1.
 */
using System;
using UnityEngine;

[Serializable]
public class sound : MonoBehaviour
{
    public static int soundValue;
    public GameObject soundOffButton;
    public GameObject sound1;
    public GameObject highscoreButton;

    void Start()
    {
    }

    void OnMouseDown()
    {
        print("123");
        totalsound.SoundState = 1;
        soundOffButton.SetActive(false);
        sound1.SetActive(true);
        highscoreButton.SetActive(false);
    }
}
