/*
 * Pauses play on click by showing the overlay and hiding the swipe plane, sound, santarunnew6 and
 * HUD counters. It stops panda's Animation component and the distance component on acce2, so the
 * distance count stops growing. Time scale is left unchanged, and resume reverses these steps.
 */
using System;
using UnityEngine;

[Serializable]
public class pause : MonoBehaviour
{
    public GameObject pauseOverlay;
    public GameObject swipeplane;
    public GameObject sound;
    public GameObject acce2;
    public GameObject panda;
    public GameObject coin;
    public GameObject distance;
    public GameObject coinname;
    public GameObject distancename;
    public GameObject potcount;
    public GameObject santarunnew6;

    void OnMouseDown()
    {
        pauseOverlay.SetActive(true);
        santarunnew6.SetActive(false);
        swipeplane.SetActive(false);
        sound.SetActive(false);
        coin.SetActive(false);
        distance.SetActive(false);
        coinname.SetActive(false);
        distancename.SetActive(false);
        potcount.SetActive(false);
        panda.GetComponent<Animation>().enabled = false;
        ((MonoBehaviour)acce2.GetComponent("distance")).enabled = false;
    }

    void Start()
    {
        panda.GetComponent<Animation>().enabled = true;
    }
}
