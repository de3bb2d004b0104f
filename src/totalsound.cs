/*
 * Reads the snd flag from PlayerPrefs, where a missing key gives 0, then saves it every frame and
 * pauses all audio when it is 1.
 */
using UnityEngine;

public class totalsound : MonoBehaviour {

    /// <summary>
    /// Static, so other scripts can set it; values other than 0 or 1 leave the pause state
    /// unchanged.
    /// </summary>
    public static int SoundState;
    public virtual void Start()
    {
        SoundState = PlayerPrefs.GetInt("snd");
     
    }
	
    // Update is called once per frame
    public virtual void Update () {

        PlayerPrefs.SetInt("snd", SoundState);
	 if(SoundState==0)
	     AudioListener.pause = false;
	 if(SoundState==1)
	     AudioListener.pause = true;
	}
}
