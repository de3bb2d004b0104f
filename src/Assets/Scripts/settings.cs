/*
 * Opens the settings page from the pause overlay. It hides the overlay and santarunnew6, stops
 * panda's animation and disables the distance counter on acce2.
 */
using System;
using UnityEngine;

[Serializable]
public class settings : MonoBehaviour
{
    public GameObject pause;
    public GameObject settingspage;
    public GameObject sound;
    public GameObject acce2;
    public GameObject panda;
    public GameObject santarunnew6;

    void OnMouseDown()
    {
        settingspage.SetActive(true);
        pause.SetActive(false);
        santarunnew6.SetActive(false);
        panda.GetComponent<Animation>().enabled = false;
        ((MonoBehaviour)acce2.GetComponent("distance")).enabled = false;
    }

    void Start()
    {
        panda.GetComponent<Animation>().enabled = true;
    }
}
