/*
 * Runs the bomb scene. MonMoveStart begins a walk to monEndPosition. On arrival there is a 2.5 s
 * wait, and then the monster walks back unless bombStart is set. MonsterAfterAct stops movement
 * and chooses the hit or miss clip depending on where the monster stands. The remaining methods
 * are event hooks for the explosion and the result.
 */
using UnityEngine;
using System.Collections;

public class MonsterBomb : MonoBehaviour {
    public GameObject monster;
    public GameObject monEndPosition;
    public GameObject monStartPosition;
    public GameObject butfly;
    public GameObject bomb;
    public GameObject explosion;
    public Animation ani;
    public GameObject fire;
    public GameObject clashParticle;
    public GameObject clashParticle2;
    public Animator anim;

    /// <summary>
    /// moveOn with moveTo means walk forward, moveOn without moveTo means walk back, and moveOn
    /// false means stand still.
    /// </summary>
    bool moveOn;
    bool moveTo;
    bool bombStart;
    // Use this for initialization
    void Start () {
        moveOn = false;
        moveTo = false;
    }



    void MonMoveStart()
    {
        moveOn = true;
        moveTo = true;

        butfly.SetActive(true);
    }
    
    void MonMove()
    {
        anim.SetInteger("monanim",5);
        monster.transform.position = Vector3.MoveTowards(monster.transform.position, monEndPosition.transform.position, 1.6f * Time.deltaTime);
        // An x scale of -1 mirrors the monster while it walks out; MonReturn restores 1.
        monster.transform.localScale = new Vector3(-1f, 1f, 1f);
        if(monster.transform.position == monEndPosition.transform.position)
        {
            anim.SetInteger("monanim",0);
            moveOn = false;
            moveTo = false;
            StartCoroutine(MonWait());
        }
    }

    IEnumerator MonWait()
    {
        yield return new WaitForSeconds(2.5f);
        // If bombStart is set, MonsterAfterAct has already run and the monster stays put.
        // Otherwise moveOn with moveTo false makes Update start the return.
        if (!bombStart)
        {
            moveOn = true;
        }
        else
        {
            moveOn = false;
        }
    }

    void MonReturn()
    {
        anim.SetInteger("monanim",1);
        monster.transform.position = Vector3.MoveTowards(monster.transform.position, monStartPosition.transform.position, 1.1f * Time.deltaTime);
        monster.transform.localScale = new Vector3(1f, 1f, 1f);
        // After reaching the start, moveOn stays true, so MonReturn keeps running each frame and
        // reapplies animation 0 until the flags change.
        if(monster.transform.position == monStartPosition.transform.position)
        {
  
            anim.SetInteger("monanim",0);
      
        }

    }


    public void BombOnLight()
    {
      
        bomb.SetActive(true);
     
        
    }

    public void BombStart()
    {
        bomb.SetActive(false);
        UImanager.instance.PlayCameraanim();
        ani.Play("anim.brokenkdle");
       explosion.SetActive(true);
       SoundManager.instance.PlaySounds(12);
        fire.SetActive(false);

    }

    public void MonDead()
    {
        anim.SetInteger("monanim",4);
        UImanager.instance.ClearScene();
    }

    public void MonEscape()
    {
        anim.SetInteger("monanim",15);
        UImanager.instance.faildeScene();
    }


    public void MonsterAfterAct()
    {
        bombStart = true;
        moveOn = false;
        moveTo = false;
        // The hit clip plays only while the monster stands exactly at the end point, which is
        // during the 2.5 s wait. Anywhere along either walk, the miss clip plays.
        if(monster.transform.position == monEndPosition.transform.position)
        {
          ani.Play("anim.brokenLight");
        }
        else
        {
           ani.Play("anim.missbroken");
        }
    }

    public void PlayHitSounds(int num)
    {
        SoundManager.instance.PlaySounds(num);
    }


    public void FireDisapear()
    {
        fire.SetActive(false);
    }

    public void StartParticle()
    {
        clashParticle.SetActive(true);
    }
    public void StartParticle2()
    {
        clashParticle2.SetActive(true);
    }

	// Update is called once per frame
	void Update () {


        if(moveOn && moveTo)
        MonMove();
        else if(moveOn && !moveTo)
        {
            MonReturn();
        }
	}
}
