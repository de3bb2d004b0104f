/*
 * Does the same as the swipe button's click handler, but hides TiltHint instead of SwipeHint. It
 * activates the same scene objects and displays and enables the panda's animation.
 */
using UnityEngine;

public class tiltbutton : MonoBehaviour {

    public GameObject TiltHint;
    public GameObject pause;
    public GameObject acce2;
    public GameObject swipeplane;
    public GameObject sound;
    public GameObject visible;
    public GameObject panda;
    public GameObject coin;
    public GameObject distance;
    public GameObject coinname;
    public GameObject distancename;
    public GameObject potcount;
    public GameObject santarunnew6;
    public virtual void Start()
    {
    }

    public virtual void OnMouseDown()
    {
        TiltHint.SetActive(false);
        santarunnew6.SetActive(true);
        swipeplane.SetActive(true);
        sound.SetActive(true);
        visible.SetActive(true);
        // The following statement throws if acce2 has no component named distance, because
        // GetComponent(string) then returns null.
        panda.GetComponent<Animation>().enabled = true;

        ((Behaviour)acce2.GetComponent("distance")).enabled = true;

        coin.SetActive(true);
        distance.SetActive(true);
        coinname.SetActive(true);
        distancename.SetActive(true);
        potcount.SetActive(true);
        pause.SetActive(true);
    }
}
