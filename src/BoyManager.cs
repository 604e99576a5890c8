/*
 * Controls a boy whose tap reaction depends on type: a funny clip or pointing for the grandma,
 * calling the monster over, walking to mpos to finish the scene, or a plain fun clip; types
 * outside 1 to 4 do nothing. Once move is set, Update walks him toward mpos at 1.2 units per
 * second; on arrival he stamps, the monster plays clip 19 and ClearScene is called. The other
 * public methods switch clips or handle the banana.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BoyManager : MonoBehaviour
{
    public static BoyManager instance;

    Animation anim;
    public bool indiOn;
    public int type;
    public GameObject banana;
    public Transform store;
    public bool bananaOn;
    public Transform mpos;
    public bool move;
    public GameObject particles;

    // Start is called before the first frame update
    private void Awake()
    {
        // Assigned on every Awake, so with several boys the last one to wake is the instance.
        instance = this;
    }
    void Start()
    {
        anim = GetComponent<Animation>();
        indiOn = false;
    }

    public void BoyPlaySound(int sndNum)
    {
        SoundManager.instance.PlaySounds(sndNum);
    }

    void OnMouseDown()
    {
       switch(type)
        {
            case 1:
                // indiOn starts false and IndicateOn sets it; once set, taps point and send
                // IndicateTrue to the object named Grandma.
                if(!indiOn)
                {
                    anim.CrossFade("boy.funny");
                }
                else
                {
                    anim.CrossFade("boy.indicate");
                    GameObject.Find("Grandma").SendMessage("IndicateTrue");
                }
                

                break;
            case 2:
                anim.CrossFade("boy.comehere");
                // The monster's move flag is set one second after the come-here clip begins.
                StartCoroutine(MonMoveLater());
                break;
            case 3:
                // Without readyToBoy from TransManager the tap only plays the funny clip.
                if(TransManager.instance.readyToBoy)
                {
                    move = true;
                    UImanager.instance.PlayShakeWalk();
                   
                }
                else
                {
                    anim.CrossFade("boy.funny");
                }
                break;
            
            case 4:
                anim.CrossFade("boy.fun");
                break;
        }
    }

    IEnumerator MonMoveLater()
    {
        yield return new WaitForSeconds(1.0f);
        Monster1Manager.GetInstance().move = true;
    }

    public void BoyIdle()
    {
        anim.CrossFade("boy.idle");
    }

    public void IndicateOn()
    {
        indiOn = true;
    }

    public void BoyDefeated()
    {
        anim.CrossFade("boy.defeated");
    }

    public void EatBanana()
    {
        anim.CrossFade("boy.eat");
        bananaOn = true;
    }

    public void TakeAwayBanana()
    {
        // Reparenting to store detaches the banana from the boy, so it moves with store from then
        // on.
        banana.transform.parent = store.transform;
        anim.CrossFade("boy.idle");
        Monster1Manager.GetInstance().posNum = 1;
        

    }

    public void MoveTo()
    {
        gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position,
         mpos.position, 1.2f * Time.deltaTime);
        anim.CrossFade("boy.walk");
        // MoveTowards lands exactly on the target, so this runs on arrival and clearing move stops
        // further steps.
        if (gameObject.transform.position == mpos.transform.position)
        {
            move = false;
            anim.CrossFade("boy.stamp");
            Monster1Manager.GetInstance().MonsterAnimate(19);
            UImanager.instance.ClearScene();
        }
    }

    public void ClashParticle()
    {
        particles.SetActive(true);
        SoundManager.instance.PlaySounds(21);
    }
    // Update is called once per frame
    void Update()
    {
        if(move)
        {
            MoveTo();
        }
    }
}
