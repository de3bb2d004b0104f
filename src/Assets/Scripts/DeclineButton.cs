/*
 * When its collider is clicked, this hides app and turns home, text and menuCamera back on, which
 * returns to the home view.
 */
using System;
using UnityEngine;

[Serializable]
public class DeclineButton : MonoBehaviour
{
    public GameObject app;
    public GameObject home;
    public GameObject text;
    public GameObject menuCamera;

    void Start()
    {
    }

    void OnMouseDown()
    {
        home.SetActive(true);
        app.SetActive(false);
        text.SetActive(true);
        menuCamera.SetActive(true);
    }
}
