using UnityEngine;

public class RoketAnim : MonoBehaviour
{
    public GameObject roketParticles;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void MonsterDead()
    {
        Monster1Manager.GetInstance().MonsterAnimate(10);
        UImanager.instance.ClearScene();
    }

    public void PlaybombSounds(int num)
    {
        SoundManager.instance.PlaySounds(num);
    }

    public void RoketParticle()
    {
        roketParticles.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
