/*
 * Handles a rock that reacts when the monster walks into its trigger. Before ActRockApear, the
 * fall-down clip plays and can repeat on each entry. Afterward, the move clip plays once and all
 * later entries are ignored. Other methods reveal objects and start or anger the monster, and
 * MonsterKill clears the scene 1.5 seconds after the kill animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RollTheMon : MonoBehaviour
{
    public GameObject butterfly;
    public GameObject stone;
    public GameObject actRock;
    public Animation anim;
    private bool rockOn;
    public GameObject buttonleft;
    public GameObject clashPartic;
    private bool actUsed;

    // Start is called before the first frame update
    void Start()
    {
        // Both flags start false each time the scene starts, so the rock begins in fall-down mode.
        rockOn = false;
        actUsed = false;
    }

    public void ButtonLeftDisp()
    {
        buttonleft.SetActive(false);
    }

    public void FlyApear()
    {
        
        butterfly.SetActive(true);
        Monster1Manager.GetInstance().move = true;
    } 

    public void StoneApear()
    {
        stone.SetActive(true);
        Monster1Manager.GetInstance().stoneOn = true;
    }

    public void ActRockApear()
    {
        actRock.SetActive(true);
        rockOn = true;
    }

    public void MonsterGo()
    {
        Monster1Manager.GetInstance().move = true;
    }
    public void FailedKill()
    {
        Monster1Manager.GetInstance().MonAngry();

    }

    public void MonsterKill()
    {
        Monster1Manager.GetInstance().MonsterAnimate(22);
        StartCoroutine(DelayGameOver());
    }

    IEnumerator DelayGameOver()
    {
        yield return new WaitForSeconds(1.5f);
        UImanager.instance.ClearScene();
    }
    private void OnTriggerEnter(Collider coll)
    {
        if(!actUsed)
        {
            if (coll.tag == "Monster")
            {
                if (!rockOn)
                {
                    anim.CrossFade("anim.rock_falldown");
                }
                else
                {
                    anim.CrossFade("anim.rock_move");
                    // Latches the trigger so the move clip runs only once.
                    actUsed = true;
                }
            }
        }

       
    }

    public void StartParticle()
    {
        clashPartic.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
