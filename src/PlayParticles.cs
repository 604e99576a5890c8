using UnityEngine;

public class PlayParticles : MonoBehaviour
{
    public GameObject particleLock;
    public Transform particlePos;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void PlayParticle()
    {
        Instantiate(particleLock, particlePos.position, transform.rotation);
    }
    public void PlayPartsound(int num)
    {
        SoundManager.instance.PlaySounds(num);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
