/*
 * Turns its object half a degree about local y each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class rotate : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
        transform.Rotate(0, 0.5f, 0);
    }
}
