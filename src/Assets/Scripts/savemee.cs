/*
 * When clicked, this reloads scene 1, restores normal time scale and hides savemewin.
 */
using System;
using UnityEngine;

[Serializable]
public class savemee : MonoBehaviour
{
    public GameObject savemewin;

    void Start()
    {
    }

    void OnMouseDown()
    {
        Application.LoadLevel(1);
        Time.timeScale = 1;
        savemewin.SetActive(false);
    }
}
