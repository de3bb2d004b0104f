/*
 * Keeps the best coin count from collision.coinCount as a float under the highscore key. It is
 * loaded at start, 0 if unset, and rewritten whenever the live count is higher.
 */
using System;
using UnityEngine;

[Serializable]
public class gighscore1 : MonoBehaviour
{
    public GameObject highscoreCoinText;
    public float highscore = 0;

    void Start()
    {
        highscore = PlayerPrefs.GetFloat("highscore");
    }

    void Update()
    {
        highscoreCoinText.GetComponent<TextMesh>().text = Mathf.Round(highscore).ToString();
        if (collision.coinCount > highscore)
        {
            highscore = collision.coinCount;
            PlayerPrefs.SetFloat("highscore", highscore);
            Debug.Log("High Score is " + highscore);
        }
    }
}
