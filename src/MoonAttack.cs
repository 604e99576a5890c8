/*
 * Reacts when a Sun-tagged collider enters this trigger: it plays the moon attack clip and two
 * sounds 0.1 s apart. Animation hooks then detach the broken moon and clear the scene, count
 * monster meals, and start a particle.
 */
using UnityEngine;
using System.Collections;

public class MoonAttack : MonoBehaviour {
    public GameObject sun;
    public Animation moonanim;
    public GameObject mon;
    public GameObject brokenmoon;
    public GameObject chicken1;
    public GameObject chicken2;
    public GameObject battery;
    public GameObject clashParticle;
    
    public int eatNum;
    // Use this for initialization
    void Start () {
        // Resets the monster to idle animation 0 when the scene starts.
        Monster1Manager.GetInstance().MonsterAnimate(0);
    }
	
    void OnTriggerEnter(Collider coll)
    {
        if(coll.tag == "Sun")
        {
            moonanim.Play("anim.moonAttack");

            SoundManager.instance.PlaySounds(13);

            StartCoroutine(WaitSounds());
        }
    }


    IEnumerator WaitSounds()
    {
        yield return new WaitForSeconds(0.1f);
        SoundManager.instance.PlaySounds(16);
    }

    public void MonAct()
    {
        // Moves brokenmoon under mon's parent; assigning transform.parent keeps its world
        // position.
        brokenmoon.transform.parent = mon.transform.parent;
        Monster1Manager.GetInstance().MonsterAnimate(8);
      SoundManager.instance.PlaySounds(15);
      UImanager.instance.ClearScene();
    }

    public void MonEat()
    {
        Monster1Manager.GetInstance().MonsterAnimate(9);
        eatNum ++;
        // Only the third meal swaps the chickens and shows the battery. Later meals just play the
        // eat animation.
        if(eatNum == 3)
        {

            SoundManager.instance.PlaySounds(11);
            SoundManager.instance.PlaySounds(12);
            chicken1.SetActive(true);
            chicken2.SetActive(false);
            battery.SetActive(true);
        }
    }

    public void StartParticle()
    {
        clashParticle.SetActive(true); 
    }
	// Update is called once per frame
	void Update () {
	
	}
}
