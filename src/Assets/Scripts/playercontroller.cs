/*
 * Plays player's jump, left, right or slide clip on an arrow-key press, and returns to run once
 * jump, left or right has played past 0.9 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class playercontroller : MonoBehaviour
{
    public GameObject player;

    void Start()
    {
    }

    /// <summary>
    /// GetKeyDown fires only on the frame of the press, so holding a key doesn't restart its clip.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.UpArrow)) player.GetComponent<Animation>().Play("jump");
        if (Input.GetKeyDown(KeyCode.LeftArrow)) player.GetComponent<Animation>().Play("left");
        if (Input.GetKeyDown(KeyCode.RightArrow)) player.GetComponent<Animation>().Play("right");
        if (Input.GetKeyDown(KeyCode.DownArrow)) player.GetComponent<Animation>().Play("slide");
        if (player.GetComponent<Animation>()["jump"].time > 0.9f) player.GetComponent<Animation>().Play("run");
        if (player.GetComponent<Animation>()["left"].time > 0.9f) player.GetComponent<Animation>().Play("run");
        if (player.GetComponent<Animation>()["right"].time > 0.9f) player.GetComponent<Animation>().Play("run");
    }
}
