/*
 * Runs the weather puzzle: ChangeToRany darkens the sky, starts rain and unreadies the item named
 * by actObject, ChangeToThunder arms the cloud so a tap during rain fires thunder, and WalkInRain
 * either sends the monster walking with an umbrella or calls the failed-scene hook. While monWalk
 * is set, Update keeps the monster's move flag on and flips posNum between 0 and 1 at the two
 * movepostition points.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CloudManager : MonoBehaviour
{
    public static CloudManager instance;

    public Animation anim;
    public GameObject rainBack;
    public GameObject rain;
    public GameObject darkCroud;
    public GameObject thunder;
    public GameObject monster;
    public GameObject umb;

    public bool ranyOn;
    public bool thunderReady;
    public string actObject;
    public bool itemReadyOn;

    public bool monWalk;



    // Start is called before the first frame update
    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
        
    }

    public void ChangeToRany()
    {
        darkCroud.SetActive(true);
        ranyOn = true;
        rain.SetActive(true);
        rainBack.SetActive(true);
        ranyOn = true;
        // GameObject.Find returns null when no active object has that name, and the unready call
        // is then skipped.
        if (GameObject.Find(actObject) != null)
        {
            GameObject.Find(actObject).GetComponent<ItemAct>().ItemUnready();
        }
        itemReadyOn = true;
    }

    public void ThunderOn()
    {
        thunder.SetActive(true);
    }
    public void ThunderOff()
    {
        thunder.SetActive(false);
    }
    public void ChangeToThunder()
    {
        anim.CrossFade("crowd.thunder");
        thunderReady = true;
    }

    void OnMouseDown()
    {
        // Thunder needs both rain and an armed cloud; otherwise the tap plays the touch clip.
        if (ranyOn && thunderReady)
        {
            anim.CrossFade("crowd.thunderOn");
            StartCoroutine(Clouddle());
        }
        else
        {
            anim.CrossFade("crowd.touch");
        }
    }

    /// <summary>
    /// Returns the cloud to its armed thunder clip 1.5 seconds after the strike.
    /// </summary>
    IEnumerator Clouddle()
    {
        yield return new WaitForSeconds(1.5f);
        anim.CrossFade("crowd.thunder");
    }

    public void ColliderOOn()
    {
        gameObject.GetComponent<Collider>().enabled = true;
    }

    public void ColliderOff()
    {
        gameObject.GetComponent<Collider>().enabled = false;
    }

    public void MonStop()
    {
        monWalk = false;
    }

    public void WalkInRain()
    {
        if(ranyOn == true)
        {
            Monster1Manager.GetInstance().MonsterAnimate(3);
            umb.SetActive(true);
            monWalk = true;
        }
        else
        {
            Monster1Manager.GetInstance().MonsterAnimate(15);
            UImanager.instance.faildeScene();
        }
    }

    public void PlayElecsound()
    {
        SoundManager.instance.PlaySounds(12);
    }

    // Update is called once per frame
    void Update()
    {
        if(monWalk)
        {
            // Re-set every frame, so any other code clearing move is overridden until MonStop
            // clears monWalk; MonStop leaves move as it is.
            Monster1Manager.GetInstance().move = true;

            if (monster.transform.position == Monster1Manager.GetInstance().movepostition[0].transform.position)
            {
                Monster1Manager.GetInstance().posNum = 1;
                // At point 0 posNum becomes 1 and the monster is mirrored with a negative x scale;
                // at point 1 posNum returns to 0 and the scale is restored.
                monster.transform.localScale = new Vector3(-0.7f, 0.7f, 1);
            }
            else if (monster.transform.position == Monster1Manager.GetInstance().movepostition[1].transform.position)
            {
                Monster1Manager.GetInstance().posNum = 0;
                monster.transform.localScale = new Vector3(0.7f, 0.7f, 1);
            }
        }
       
    }
}
