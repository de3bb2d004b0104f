/*
 * Spins its object 7 degrees the opposite way about local y each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class snowrotate : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
        transform.Rotate(0, -7, 0);
    }
}
