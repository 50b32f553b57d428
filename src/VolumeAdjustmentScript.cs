/*
 * Each time the component is enabled, it sets the assigned audio source's volume from a saved
 * player preference.
 */
using UnityEngine;

public class VolumeAdjustmentScript : MonoBehaviour
{
    public AudioSource ASSS;
    public bool SoundCheck = true;
    private void OnEnable()
    {

        // True picks the music preference and false the sound preference; an unsaved key gives
        // volume 0.
        if (SoundCheck) 
        {
            ASSS.volume = PlayerPrefs.GetFloat("game Music");
            return;
        }
        ASSS.volume = PlayerPrefs.GetFloat("game Sound");
    }

}
