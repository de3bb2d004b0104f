/*
 * Spins its object about x each frame. When an SP-tagged object enters its trigger, it adds to the
 * static coinCount that gighscore1 reads and plays the coin sound. The text shows the new count
 * only after a one-second wait.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class collision : MonoBehaviour
{
    public GameObject cointext;
    public static int coinCount;
    public GameObject coinsound;

    void Start()
    {
        coinCount = 0;
    }

    void Update()
    {
        transform.Rotate(5, 0, 0);
    }

    IEnumerator OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.tag == "SP")
        {
            coinCount++;
            coinsound.GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1);
            cointext.GetComponent<TextMesh>().text = Mathf.Round(coinCount).ToString();
        }
    }
}
