/*
 * Clicking its collider loads the scene at build index 1.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelLoadButton : MonoBehaviour
{
    void Start()
    {
    }

    void OnMouseDown()
    {
        Application.LoadLevel(1);
    }
}
