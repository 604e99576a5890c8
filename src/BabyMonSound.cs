/*
 * Sound hooks for the baby monster: PlayMonApear plays snd1 and starts the camera animation on the
 * UI manager, and PlayMonSound plays snd2.
 */
using UnityEngine;

public class BabyMonSound : MonoBehaviour
{
    public int snd1;
    public int snd2;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void PlayMonSound()
    {
        SoundManager.instance.PlaySounds(snd2);
    }

    public void PlayMonApear()
    {
        SoundManager.instance.PlaySounds(snd1);
        UImanager.instance.PlayCameraanim();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
