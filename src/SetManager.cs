/*
 * Mutes the music and effects sources from two static flags, which keep their values across scene
 * loads, and updates those flags from two toggles. Start applies the flags in each new scene. In
 * scene number 100 it also turns the matching toggle off, so the UI shows the muted state.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetManager : MonoBehaviour
{
    public AudioSource audios;
    public AudioSource audios2;
    public GameObject toggles;
    public GameObject toggles2;
    // Start is called before the first frame update

    public static bool musicOff;
    public static bool soundOff;
    void Start()
    {
       

        if(!musicOff)
        {
            audios.GetComponent<AudioSource>().mute = false;
        }
        else
        {
            audios.GetComponent<AudioSource>().mute = true;
            // Other scenes get only the mute; their toggles are left as they are.
            if(UImanager.instance.sceneNumber == 100)
            {
                toggles.GetComponent<Toggle>().isOn = false;
            }
            
        }

        if (!soundOff)
        {
            audios2.GetComponent<AudioSource>().mute = false;
        }
        else
        {
            audios2.GetComponent<AudioSource>().mute = true;
            if (UImanager.instance.sceneNumber == 100)
            {
                toggles2.GetComponent<Toggle>().isOn = false;
            }
        }
    }

    //음악
    public void MusicAct()
    {
       
        // An unchecked toggle means off. It mutes the source and records musicOff for later
        // scenes.
        if (!toggles.GetComponent<Toggle>().isOn)
        {
            audios.GetComponent<AudioSource>().mute = true;
            musicOff = true;
        }
        else
        {
            audios.GetComponent<AudioSource>().mute = false;
            musicOff = false;
        }
    }

    public void SoundAct()
    {
        if (!toggles2.GetComponent<Toggle>().isOn)
        {
            audios2.GetComponent<AudioSource>().mute = true;
            soundOff = true;

        }
        else
        {
            audios2.GetComponent<AudioSource>().mute = false;
            soundOff = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
