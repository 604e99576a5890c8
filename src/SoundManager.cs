using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;
    public AudioSource myAudio;
    public AudioClip[] sounds;
    
    private void Awake()
    {
        instance = this;

    }

    // Start is called before the first frame update
    void Start()
    {
        myAudio = GetComponent<AudioSource>();
    }

    public void PlaySounds(int num)
    {
        myAudio.PlayOneShot(sounds[num]);
    }
    

    // Update is called once per frame
    void Update()
    {
        
    }
}
