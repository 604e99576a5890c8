/*
 * Animation-event hooks for a falling-metal scene. Each of the two label swaps sets its own flag,
 * and FallDownMetals reads both flags to choose the outcome. Particles, sound and the angry
 * trigger are independent hooks.
 */
using UnityEngine;

public class MetalManager : MonoBehaviour {

    public GameObject textt, textkg;
    public GameObject text100, text1;
    private bool ChangeOn;
    private bool ChangeOn2;
    public Animation anim;
    public GameObject[] particles;
    // Use this for initialization
    void Start () {
	}
	
    public void StartClash()
    {
     particles[0].SetActive(true);
    }

    public void StartClash2()
    {
        particles[1].SetActive(true);
    }
    public void PlayClashsound()
    {
        SoundManager.instance.PlaySounds(10);
    }
    public void ChangeText()
    {
        textkg.SetActive(false);
        textt.SetActive(true);

        ChangeOn = true;
    }

    public void ChangeText2()
    {
        text1.SetActive(false);
        text100.SetActive(true);

        ChangeOn2 = true;
    }


    public void MonsterAngrys()
    {
       Monster1Manager.GetInstance().MonAngry();
    }

    public void FallDownMetals()
    {
        // Success needs both ChangeText and ChangeText2 to have run: it plays the second fall
        // clip, sets monster animation 19 and clears the scene. Otherwise it plays animation 23
        // and declares no result here.
        if(ChangeOn && ChangeOn2)
        {

            anim.CrossFade("anim.metalfalls2");
            Monster1Manager.GetInstance().MonsterAnimate(19);
            UImanager.instance.ClearScene();

        }
        else
        {
            anim.CrossFade("anim.metalfalls");
            Monster1Manager.GetInstance().MonsterAnimate(23);

        }
    }

    // Update is called once per frame
    void Update () {
	
	}



}
