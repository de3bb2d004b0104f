/*
 * Forces panda's jump clip to five times speed on every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class animation : MonoBehaviour
{
    public GameObject panda;

    void Start()
    {
    }

    void Update()
    {
        panda.GetComponent<Animation>()["jump"].speed = 5;
    }
}
