using UnityEngine;

public class trackmove : MonoBehaviour {


    public GameObject track;
    public GameObject coinsall;
    public static float speed;
    public virtual void Start()
    {

    }

    // Update is called once per frame
    public virtual void Update()
    {
        // speed is static, so every instance shares and logs one value.
        print(speed);
        
    }
}
