/*
 * A click on its collider opens a fixed store-page address.
 */
using System;
using UnityEngine;

[Serializable]
public class UnicornRunLink : MonoBehaviour
{
    void OnMouseDown()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.unicornrun3d");
    }
}
