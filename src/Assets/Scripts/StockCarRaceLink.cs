/*
 * Opens a fixed store-page address when its collider is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class StockCarRaceLink : MonoBehaviour
{
    void OnMouseDown()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.stockcarrace");
    }
}
