/*
 * Hides page, reloads scene 1 and sets timeScale back to 1, since a scene load doesn't reset it.
 */
using System;
using UnityEngine;

[Serializable]
public class playagainnot : MonoBehaviour
{
    public GameObject page;

    void Start()
    {
    }

    void OnMouseDown()
    {
        page.SetActive(false);
        Application.LoadLevel(1);
        Time.timeScale = 1;
    }
}
