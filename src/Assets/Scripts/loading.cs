/*
 * A click requests scene 1 and hides the start page and start objects.
 */
using System;
using UnityEngine;

[Serializable]
public class loading : MonoBehaviour
{
    public GameObject startpage;
    public GameObject start;

    void Start()
    {
    }

    void OnMouseDown()
    {
        Application.LoadLevel(1);
        startpage.SetActive(false);
        start.SetActive(false);
        Application.LoadLevel(1);
    }
}
