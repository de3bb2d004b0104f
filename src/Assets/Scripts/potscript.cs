/*
 * A spinning pickup: when an SP-tagged object enters its trigger, it adds to the static pot total,
 * plays the pot sound and hides itself. The counter text then shows the new total.
 */
using System;
using UnityEngine;

[Serializable]
public class potscript : MonoBehaviour
{
    public GameObject potcount;
    public static int potsCollected;
    public GameObject potsound;

    void Start()
    {
        potsCollected = 0;
    }

    void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.tag == "SP")
        {
            potsCollected++;
            potsound.GetComponent<AudioSource>().Play();
            gameObject.SetActive(false);
            potcount.GetComponent<TextMesh>().text = Mathf.Round(potsCollected).ToString();
        }
    }

    void Update()
    {
        transform.Rotate(0, 5, 0);
    }
}
