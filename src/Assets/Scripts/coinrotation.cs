/*
 * Spins its object 5 degrees about local x every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class coinrotation : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
        transform.Rotate(5, 0, 0);
    }
}
