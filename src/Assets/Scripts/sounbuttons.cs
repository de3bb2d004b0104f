/*
 * Every frame this shows onObject when totalsound.SoundState is 0 and off when it is 1; any other
 * value leaves both as they are.
 */
using System;
using UnityEngine;

[Serializable]
public class sounbuttons : MonoBehaviour
{
    public GameObject onObject;
    public GameObject off;

    void Start()
    {
    }

    void Update()
    {
        if (totalsound.SoundState == 0)
        {
            onObject.SetActive(true);
            off.SetActive(false);
        }

        if (totalsound.SoundState == 1)
        {
            onObject.SetActive(false);
            off.SetActive(true);
        }
    }
}
