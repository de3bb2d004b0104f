/*
 * When its collider is clicked, this opens the app view and hides the menu panel, menu camera and
 * text camera, the reverse of the decline button.
 */
using System;
using UnityEngine;

[Serializable]
public class HomeMenu : MonoBehaviour
{
    public GameObject app;
    public GameObject menuPanel;
    public GameObject textcam;
    public GameObject menuCamera;

    void Start()
    {
    }

    void OnMouseDown()
    {
        app.SetActive(true);
        menuPanel.SetActive(false);
        menuCamera.SetActive(false);
        textcam.SetActive(false);
    }
}
