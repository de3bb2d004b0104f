/*
 * A click hides visible, openpage and the swipe plane, and shows the more-apps panel.
 */
using System;
using UnityEngine;

[Serializable]
public class moreapppage : MonoBehaviour
{
    public GameObject visible;
    public GameObject openpage;
    public GameObject swipeplane;
    public GameObject moreapp;

    void OnMouseDown()
    {
        visible.SetActive(false);
        openpage.SetActive(false);
        swipeplane.SetActive(false);
        moreapp.SetActive(true);
    }
}
