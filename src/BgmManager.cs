/*
 * Holds the background music AudioSource, starts it in Start and offers play and stop through a
 * static instance that the last Awake assigns.
 */
using UnityEngine;

public class BgmManager : MonoBehaviour
{
    public static BgmManager instance;
    public AudioSource anudio;

    // Start is called before the first frame update
    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
        PlaySounds();
    }

   public void PlaySounds()
    {
        anudio.Play();
    }

    public void StopSounds()
    {
        anudio.Stop();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
