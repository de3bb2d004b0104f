/*
 * Shows text after a two-second delay, while the object moves one unit along local z every frame
 * from the start.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DelayedTextMover : MonoBehaviour
{
    public GameObject text;

    IEnumerator Start()
    {
        yield return new WaitForSeconds(2.0f);
        text.SetActive(true);
    }

    void Update()
    {
        transform.Translate(0, 0, 1);
    }
}
