/*
 * Plays the AudioSource on butonsound whenever its collider is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class buttonsound : MonoBehaviour
{
    public GameObject butonsound;

    void Start()
    {
    }

    void OnMouseDown()
    {
        butonsound.GetComponent<AudioSource>().Play();
    }
}
