/*
 * Runs a signpost scene. Each sign method stores an index in signNum, shows only that sign and
 * drops the barricade; all but the danger sign also let the monster start moving 0.8 seconds
 * later. PmonAct later reads the same signNum to pick the outcome: a ghost plus a delayed angry
 * monster for indices 0 to 2, or the plant attack and a cleared scene for 3. The remaining methods
 * pass animation, sound and state changes to Monster1Manager, MonVsPlant and UImanager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PmonManager : MonoBehaviour
{
    public static PmonManager instance;
    public GameObject[] signs;
    public int signNum;
    public Animation buffanim;
    public Animation anim;
    public GameObject[] ghosts;
    public GameObject monpos;
    public GameObject mons;
    public GameObject baricate;
    public bool holeOpen;
    private void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void SignApear()
    {
        // Each pass hides every sign and shows signs[signNum], so the chosen one ends visible.
        // signNum must be a valid index into signs.
        for(int a = 0; a < signs.Length; a++)
        {
            signs[a].SetActive(false);
            signs[signNum].SetActive(true);

        }
        baricate.SetActive(false);
    }
    
    public void BuffSigns()
    {
        signNum = 0;
        SignApear();
        MonsterGoToManHole();
    }

    public void DogSigns()
    {
        signNum = 1;
        SignApear();
        MonsterGoToManHole();
    }
    public void DaramSigns()
    {
        signNum = 2;
        SignApear();
        MonsterGoToManHole();

    }

    public void PlantSigns()
    {
        signNum = 3;
        SignApear();
        MonsterGoToManHole();
    }

    public void DangerSigns()
    {
        // Index 4 has no case in PmonAct, so after this sign PmonAct does nothing.
        signNum = 4;
        SignApear();
    }

    public void MonsterGoToManHole()
    {
       StartCoroutine( MonDelay());
    }

    public void PmonCrying()
    {
        SoundManager.instance.PlaySounds(12);
    }

    public void AttackPmon()
    {
        
        anim.CrossFade("anim.plantmon");
        Monster1Manager.GetInstance().move = false;

    }

    public void MonParantTo()
    {
        // Reparents monpos to the parent of mons. Unity keeps its world position when the parent
        // changes.
        monpos.transform.parent = mons.transform.parent;
    }
    IEnumerator MonDelay()
    {
        // The monster starts moving 0.8 seconds after a sign is chosen.
        yield return new WaitForSeconds(0.8f);
        Monster1Manager.GetInstance().move = true;

    }
    public void MonsterAnimation(int num)
    {
        Monster1Manager.GetInstance().MonsterAnimate(num);
        Debug.Log("haahahahah!");
       
    }

    public void MonnPmonAct()
    {
        // If the monster does not stay, the plant is defeated and the monster turns angry 1.2
        // seconds later. If it stays, the plant eats it and the scene clears.
        if (!MonVsPlant.instance.monStay)
        {
            anim.CrossFade("anim.pmondefeat");
            Monster1Manager.GetInstance().MonsterAnimate(14);
            StartCoroutine(DelayMonAgry());
        }
        else
        {
            Monster1Manager.GetInstance().MonsterAnimate(16);
            anim.CrossFade("anim.pmoneat");
            UImanager.instance.ClearScene();
        }
    }

    public void MonTicklesOn()
    {
        MonVsPlant.instance.monTickle=true;
    }
    IEnumerator DelayMonAgry()
    {
        yield return new WaitForSeconds(1.2f);
        Monster1Manager.GetInstance().MonAngry();
    }

    public void MonsterIdle()
    {
        Monster1Manager.GetInstance().move = false;
        Monster1Manager.GetInstance().MonsterAnimate(0);
    }

    public void PmonSound(int num)
    {
        SoundManager.instance.PlaySounds(num);
    }
    public void PmonAct()
    {
        switch (signNum)
        {
            case 0:
                ghosts[0].SetActive(true);
                StartCoroutine(Monster1Manager.GetInstance().MonAngryLater(2.5f));
                break;
            case 1:
                ghosts[1].SetActive(true);
                StartCoroutine(Monster1Manager.GetInstance().MonAngryLater(2.5f));
                
                break;

            case 2:
                ghosts[2].SetActive(true);
                StartCoroutine(Monster1Manager.GetInstance().MonAngryLater(2.5f));

                break;
            case 3:
                // For the plant sign, AttackPmon also stops the monster before the scene clears.
                AttackPmon();
                
                UImanager.instance.ClearScene();
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
