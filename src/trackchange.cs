/*
 * Each frame moves the track 0.4 units toward +z and snaps it to z -53 when it is below -315.
 */
using UnityEngine;

public class trackchange : MonoBehaviour {

    public GameObject track;
    public virtual void Start()
    {

    }
    
    // Update is called once per frame
    public virtual void Update () {
        track.transform.position += Vector3.forward * 0.4f;
   // For example, a track at z -400 moves to -399.6 on one frame and is then set to -53.
   if (track.transform.position.z < -315)
        {
            // Transform.position returns a struct copy, so z is changed on a local and then
            // assigned back.
            Vector3 position = track.transform.position;
            position.z = -53;
            track.transform.position = position;
        }
	}
}
