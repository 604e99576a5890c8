/*
 * Scripts the death-note scene: three text methods keep exactly one of the three text objects
 * shown with its flag true, DevilMove walks this object to pos and then plays the go-to-hell clip,
 * and DevilGoToHell puts the monster beside the devil and calls ClearScene. Each ghost reveal
 * makes the monster play clip 12 after half a second and get angry three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DeathNote : MonoBehaviour
{
    public static DeathNote instance;

    public Animation devilsAnim;
    public GameObject textAnim;
    public GameObject textAnim2;
    public GameObject textAnim3;
    public bool move;
    public bool textapear;
    public bool text2apear;
    public bool text3apear;
    public GameObject pos;
    public GameObject devil;
    public GameObject mon;
    public GameObject ghost1;
    public GameObject ghost2;



    // Start is called before the first frame update
    private void Awake()
    {
        // Keeps the first instance.
        if(instance == null)
        {
            instance = this;
        }
    }
    void Start()
    {
        
    }

    public void MonTextOn()
    {
        textAnim.SetActive(true);
        textAnim2.SetActive(false);
        textAnim3.SetActive(false);
        textapear = true;
        text2apear = false;
        text3apear = false;
    }

    public void JockerTextOn()
    {
        textAnim2.SetActive(true);
        textAnim.SetActive(false);
        textAnim3.SetActive(false);
        text2apear = true;
        textapear = false;
        text3apear = false;
    }

    public void BigdaddyTextOn()
    {
        textAnim3.SetActive(true);
        textAnim.SetActive(false);
        textAnim2.SetActive(false);
        text3apear = true;
        textapear = false;
        text2apear = false;
    }
    public void DevilGoToHell()
    {
        // Giving mon the devil's parent makes it a sibling of the devil, so it now moves with that
        // parent transform.
        mon.transform.parent = devil.transform.parent;
        Monster1Manager.GetInstance().MonsterAnimate(17);
        UImanager.instance.ClearScene();
    }

    public void DevilMove()
    {
        gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, 
            pos.transform.position, 1.5f * Time.deltaTime);
        devilsAnim.CrossFade("anim.devil.walk");
        // MoveTowards lands exactly on pos at 1.5 units per second, so this runs on arrival and
        // move is cleared.
        if(gameObject.transform.position == pos.transform.position)
        {
            move = false;

            devilsAnim.CrossFade("anim.devil.gotohell");
        }
    }

    public void Ghost1Apear()
    {
        ghost1.SetActive(true);
        StartCoroutine(MonSurprise());
    }

    public void Ghost2Apear()
    {
        ghost2.SetActive(true);
        StartCoroutine(MonSurprise());
    }

    IEnumerator MonSurprise()
    {
        yield return new WaitForSeconds(0.5f);
        Monster1Manager.GetInstance().MonsterAnimate(12);
        // Anger follows the surprise 3 seconds later, 3.5 seconds after a ghost appears; two quick
        // ghosts start two separate chains.
        StartCoroutine(AngryToGhost());
    }
    
    IEnumerator AngryToGhost()
    {
        yield return new WaitForSeconds(3.0f);
        Monster1Manager.GetInstance().MonAngry();
        
    }

    public void DevilGiveNote()
    {
        devilsAnim.CrossFade("anim.devil.givenote");
    }

    public void DevilIdle()
    {
        devilsAnim.CrossFade("anim.devil.idle2");
    }

    // Update is called once per frame
    void Update()
    {
        if(move)
        {
            DevilMove();
        }
        
        
    }
}
