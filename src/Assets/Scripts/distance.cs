/*
 * Adds 0.09 to a static distance every frame, so the total depends on frame rate; after 100 frames
 * it shows 9.
 */
using System;
using UnityEngine;

[Serializable]
public class distance : MonoBehaviour
{
    public GameObject distext;
    public static float distanceTravelled;

    void Start()
    {
        distanceTravelled = 0;
    }

    void Update()
    {
        distanceTravelled += 0.09f;
        distext.GetComponent<TextMesh>().text = Mathf.Round(distanceTravelled).ToString();
    }
}
