/*
 * Controls a rock scene. Objects appear through small public methods. The bomb path hides the
 * bomb, shows the explosion, plays a sound and starts the second roll with its matching shadow
 * animation. When this object's trigger meets a collider tagged Pond, the monster plays state 19
 * and the scene clears 1.2 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RockManager : MonoBehaviour
{
    public GameObject stone;
    public GameObject bigStick;
    public Animation anim;
    public GameObject clashParticle;
    public Animation shodowanim;
    public GameObject explosion;
    public GameObject bomb;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void BombApear()
    {
        bomb.SetActive(true);
    }
    public void BomTheBomb()
    {
        bomb.SetActive(false);
        explosion.SetActive(true);
        SoundManager.instance.PlaySounds(16);
        RollTheRock2();
    }

    public void StoneApear()
    {
        stone.SetActive(true);
    }
    public void BigStickApear()
    {
        bigStick.SetActive(true);
    }
    public void RollTheRock()
    {
        anim.CrossFade("anim.rock");
    }
    public void RollTheRock2()
    {
       
        anim.CrossFade("anim.rock2");
        // The shadow is crossfaded together with the rock, so both second-roll clips start on the
        // same frame.
        PlayShadow2();
    }

    private void OnTriggerEnter(Collider coll)
    {
        // Only Pond-tagged colliders end the scene; other contacts are ignored.
        if(coll.tag == "Pond")
        {
            Monster1Manager.GetInstance().MonsterAnimate(19);
            StartCoroutine(GameOver());
        }

    }
    IEnumerator GameOver()
    {
        yield return new WaitForSeconds(1.2f);
        UImanager.instance.ClearScene();
    }

    public void StartClashParticle()
    {
        clashParticle.SetActive(true);
    }

    public void SoundPlay(int num)
    {
        SoundManager.instance.PlaySounds(num);
    }

    public void PlayCameras()
    {
        UImanager.instance.PlayCameraanim2();
    }

    public void PlayShadow()
    {
        shodowanim.CrossFade("anim.rockShadow");
    }
    public void PlayShadow2()
    {
        shodowanim.CrossFade("anim.rockShadow2");
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
