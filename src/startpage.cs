/*
 * When this object collides with one tagged SP, it shows the start object and disables the
 * ralridor behaviour on design.
 */
using UnityEngine;

public class startpage : MonoBehaviour {

    public GameObject start;
    public GameObject design;


    public virtual void OnCollisionEnter(Collision coll)
    {

        if (coll.gameObject.tag == "SP")
        {
            start.SetActive(true);

            ((Behaviour)design.GetComponent("ralridor")).enabled = false;
        }
    }



}
