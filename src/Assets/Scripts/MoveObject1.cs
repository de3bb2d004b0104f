/*
 * Runs the player from arrow keys or mouse swipes. OnMouseUp turns a swipe into a controle or
 * controley code, and Update handles each code like the matching key. It plays jump, slide, left
 * or right on panda and moves panda1 between lane x values -1, 0.5 and 1. A jump switches gravity
 * off and plays at five times speed, and slide and lane changes switch gravity back on.
 */
using System;
using UnityEngine;

[Serializable]
public class MoveObject1 : MonoBehaviour
{
    public float speed = 10.0f;
    public float rotationSpeed = 5.0f;
    public GameObject panda;
    public GameObject panda1;
    public int laneIndex;
    public Vector3 touchStart;
    /// <summary>
    /// Horizontal swipe code: 1 means left, 2 means right, and Update resets it to 0 once it acts.
    /// </summary>
    public int controle = 0;
    /// <summary>
    /// Vertical swipe code: 1 means jump, 2 means slide, and Update clears it the same way.
    /// </summary>
    public int controley = 0;

    void Start()
    {
        // Each jump in Update sets this speed to 5, so the 1 set here holds only until the first
        // jump.
        panda.GetComponent<Animation>()["jump"].speed = 1;
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.UpArrow) || controley == 1)
        {
            controley = 0;
            panda.GetComponent<Animation>().Play("jump");
            panda.GetComponent<Rigidbody>().useGravity = false;
            panda.GetComponent<Animation>()["jump"].speed = 5;
        }

        if (Input.GetKey(KeyCode.DownArrow) || controley == 2)
        {
            controley = 0;
            panda.GetComponent<Rigidbody>().useGravity = true;
            panda.GetComponent<Animation>().Play("slide");
            panda.GetComponent<Animation>()["slide"].speed = 1;
        }

        // Slide returns to run after 0.22 seconds, and left and right return after 0.12.
        if (panda.GetComponent<Animation>()["slide"].time > 0.22f)
        {
            panda.GetComponent<Animation>()["run"].speed = 1;
            panda.GetComponent<Animation>().Play("run");
        }

        if (panda.GetComponent<Animation>()["left"].time > 0.12f)
        {
            panda.GetComponent<Animation>()["run"].speed = 1;
            panda.GetComponent<Animation>().Play("run");
        }

        if (panda.GetComponent<Animation>()["right"].time > 0.12f)
        {
            panda.GetComponent<Animation>()["run"].speed = 1;
            panda.GetComponent<Animation>().Play("run");
        }

        if (Input.GetKeyDown(KeyCode.LeftArrow) || controle == 1)
        {
            controle = 0;
            panda.GetComponent<Rigidbody>().useGravity = true;
            panda.GetComponent<Animation>().Play("left");
            panda.GetComponent<Animation>()["left"].speed = 1;
            // Lanes change only on an exact float match: left moves 0.5 to -1 and 1 to 0.5, while
            // at -1 or any unmatched x nothing changes.
            if (panda1.transform.localPosition.x == 0.5f)
            {
                panda1.transform.localPosition = new Vector3(-1, panda1.transform.localPosition.y, panda1.transform.localPosition.z);
            }
            else if (panda1.transform.localPosition.x == 1)
            {
                panda1.transform.localPosition = new Vector3(0.5f, panda1.transform.localPosition.y, panda1.transform.localPosition.z);
            }
        }

        if (Input.GetKeyDown(KeyCode.RightArrow) || controle == 2)
        {
            controle = 0;
            panda.GetComponent<Rigidbody>().useGravity = true;
            panda.GetComponent<Animation>().Play("right");
            panda.GetComponent<Animation>()["right"].speed = 1;
            // Right mirrors it: 0.5 moves to 1 and -1 to 0.5, with no move from 1.
            if (panda1.transform.localPosition.x == 0.5f)
            {
                panda1.transform.localPosition = new Vector3(1, panda1.transform.localPosition.y, panda1.transform.localPosition.z);
            }
            else if (panda1.transform.localPosition.x == -1)
            {
                panda1.transform.localPosition = new Vector3(0.5f, panda1.transform.localPosition.y, panda1.transform.localPosition.z);
            }
        }
    }

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
            touchStart = Input.mousePosition;
    }

    void OnMouseUp()
    {
        if (Input.GetMouseButtonUp(0))
        {
            // A drag counts only past 80 pixels, and a positive start-minus-end means left or
            // down. Example: press at y 400 and release at y 250 gives 150, so controley becomes 2
            // and the next Update slides.
            if ((touchStart.x - Input.mousePosition.x) > 80) controle = 1;
            if ((touchStart.x - Input.mousePosition.x) < -80) controle = 2;
            if ((touchStart.y - Input.mousePosition.y) > 80) controley = 2;
            if ((touchStart.y - Input.mousePosition.y) < -80) controley = 1;
        }
    }
}
