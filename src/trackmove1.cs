using UnityEngine;

public class trackmove1 : MonoBehaviour {


    public GameObject track1;
    public GameObject coinsall;
    public static float speed;
    public virtual void Start()
    {

    }

    // Update is called once per frame
    public virtual void Update()
    {
        // This speed is separate from trackmove.speed, shared by all trackmove1 instances.
        print(speed);
        
    }
}
