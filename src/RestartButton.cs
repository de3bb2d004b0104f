/*
 * Clicking this object's collider reloads scene index 0 and restores normal time scale.
 */
using UnityEngine;

public class RestartButton : MonoBehaviour {

    // Use this for initialization
    public virtual void Start()
    {
    }

    public virtual void OnMouseDown()
    {
        Application.LoadLevel(0);

        Time.timeScale = 1;
    }

}
