/*
 * Clicking its collider asks the application to quit.
 */
using System;
using UnityEngine;

[Serializable]
public class QuitButton : MonoBehaviour
{
    void Start()
    {
    }

    void OnMouseDown()
    {
        Application.Quit();
    }
}
