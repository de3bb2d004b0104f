/*
 * Loads the saved best distance, which is 0 when nothing is stored, and shows it rounded. On every
 * frame that distance.distanceTravelled beats it, the new best is saved to PlayerPrefs.
 */
using System;
using UnityEngine;

[Serializable]
public class gighscore : MonoBehaviour
{
    public GameObject highscoreText;
    public float highscore1 = 0;

    void Start()
    {
        highscore1 = PlayerPrefs.GetFloat("highscore1");
    }

    void Update()
    {
        highscoreText.GetComponent<TextMesh>().text = Mathf.Round(highscore1).ToString();
        if (distance.distanceTravelled > highscore1)
        {
            highscore1 = distance.distanceTravelled;
            PlayerPrefs.SetFloat("highscore1", highscore1);
            Debug.Log("High Score1 is " + highscore1);
        }
    }
}
