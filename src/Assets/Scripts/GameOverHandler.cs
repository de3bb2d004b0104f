/*
 * Ends the run when an SP-tagged object collides with this one. It swaps the background music for
 * the game-over sound, hides the swipe plane and the colliding object, and stops the trackmove,
 * trackmove1 and distance components. It also switches off the pause button's collider. Half a
 * second later it shows the game-over panel, freezes time and hides the HUD counters.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GameOverHandler : MonoBehaviour
{
    public GameObject design;
    public GameObject design1;
    public GameObject design2;
    public GameObject gameover;
    public GameObject pause;
    public GameObject swipeplane;
    public GameObject gameovsound;
    public GameObject bgsound;
    public GameObject coin;
    public GameObject distance;
    public GameObject coinname;
    public GameObject distancename;
    public GameObject potcount;

    void Start()
    {
    }

    IEnumerator OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.tag == "SP")
        {
            gameovsound.GetComponent<AudioSource>().Play();
            bgsound.GetComponent<AudioSource>().Stop();
            swipeplane.SetActive(false);
            coll.gameObject.SetActive(false);
            ((MonoBehaviour)design.GetComponent("trackmove")).enabled = false;
            ((MonoBehaviour)design1.GetComponent("trackmove1")).enabled = false;
            ((MonoBehaviour)design2.GetComponent("distance")).enabled = false;
            pause.GetComponent<Collider>().enabled = false;
            // WaitForSeconds counts scaled time, so this wait has to come before timeScale drops
            // to 0, or it would never finish.
            yield return new WaitForSeconds(0.50f);
            gameover.SetActive(true);
            Time.timeScale = 0;
            coin.SetActive(false);
            distance.SetActive(false);
            coinname.SetActive(false);
            distancename.SetActive(false);
            potcount.SetActive(false);
        }
    }
}
