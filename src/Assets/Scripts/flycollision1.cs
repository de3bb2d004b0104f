/*
 * When an SP-tagged object collides with it, this object deactivates itself and activates design.
 */
using System;
using UnityEngine;

[Serializable]
public class flycollision1 : MonoBehaviour
{
    public GameObject panda;
    public GameObject design;

    void OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.tag == "SP")
        {
            gameObject.SetActive(false);
            design.SetActive(true);
        }
    }
}
