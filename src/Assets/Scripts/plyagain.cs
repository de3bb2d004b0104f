/*
 * Reloads scene 1 and sets timeScale back to 1 on click.
 */
using System;
using UnityEngine;

[Serializable]
public class plyagain : MonoBehaviour
{
    void OnMouseDown()
    {
        Application.LoadLevel(1);
        Time.timeScale = 1;
    }
}
