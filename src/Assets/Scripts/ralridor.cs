/*
 * Moves its object 0.3 units along local z on every frame from the start.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ralridor : MonoBehaviour
{
    IEnumerator Start()
    {
        yield return new WaitForSeconds(2.0f);

    }
    void Update()
    {
        transform.Translate(0, 0, 0.3f);
    }
}
