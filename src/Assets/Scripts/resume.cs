/*
 * Undoes the pause on click. It hides the pause overlay and turns santarunnew6, the swipe plane,
 * sound, visible and the HUD counters back on. It also re-enables panda's Animation and acce2's
 * distance component, so distance resumes counting.
 */
using System;
using UnityEngine;

[Serializable]
public class resume : MonoBehaviour
{
    public GameObject pause;
    public GameObject acce2;
    public GameObject swipeplane;
    public GameObject sound;
    public GameObject visible;
    public GameObject panda;
    public GameObject coin;
    public GameObject distance;
    public GameObject coinname;
    public GameObject distancename;
    public GameObject potcount;
    public GameObject santarunnew6;

    void OnMouseDown()
    {
        pause.SetActive(false);
        santarunnew6.SetActive(true);
        swipeplane.SetActive(true);
        sound.SetActive(true);
        visible.SetActive(true);
        panda.GetComponent<Animation>().enabled = true;
        ((MonoBehaviour)acce2.GetComponent("distance")).enabled = true;
        coin.SetActive(true);
        distance.SetActive(true);
        coinname.SetActive(true);
        distancename.SetActive(true);
        potcount.SetActive(true);
    }
}
