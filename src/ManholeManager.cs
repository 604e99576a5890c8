/*
 * Toggles a clickable lid between open and closed clips, and acttype chooses which shared scripts
 * react. Mode 0 steers Monster1Manager's target index and actType. Mode 1 feeds PmonManager and
 * starts delayed ghost or attack sequences. Mode 2 queues a delayed attack clip when MonVsPlant
 * reports monMove. Modes 3 and 4 reveal the muffin. Timing runs through chained coroutines: a
 * ghost appears 2 s after opening, and MonAngry follows 1.5 s later.
 */
using UnityEngine;
using System.Collections;

public class ManholeManager : MonoBehaviour {
    /// <summary>
    /// True after the open clip and false after the close clip. Modes 0 to 3 flip it on each tap,
    /// but mode 4 only ever sets it true.
    /// </summary>
    public bool manholeOpen;
    public Animation anim;
    public GameObject muffin;
    public int acttype;
    // Use this for initialization
    void Start () {
        manholeOpen = false;    

        // Mode 2 leaves posNum alone. Every other mode starts the monster heading for
        // movepostition index 1, which matches the closed lid.
        if(acttype != 2){
            Monster1Manager.GetInstance().posNum = 1;          
        } 
    }

    void OnMouseDown()
    {
        if(acttype == 0)
        {
            SoundManager.instance.PlaySounds(11);
            if(!manholeOpen)
            {
                anim.CrossFade("anim.manhole");
                manholeOpen = true;
                // Opening sends the monster to index 0 with actType 2, and closing sends it back
                // to index 1 with actType 3. Monster1Manager's AfterAct therefore takes the branch
                // that matches the lid state at the moment the monster arrives.
                Monster1Manager.GetInstance().posNum = 0;
                Monster1Manager.GetInstance().actType = 2;
            }
            else
            {
                anim.CrossFade("anim.holeclose");
                manholeOpen = false;
                Monster1Manager.GetInstance().posNum = 1;
                Monster1Manager.GetInstance().actType = 3;
            }
        }
        else if(acttype == 1)
        {
            SoundManager.instance.PlaySounds(11);
            if(!manholeOpen)
            {
                anim.CrossFade("anim.manhole");
                manholeOpen = true;
                PmonManager.instance.holeOpen = true;

                // signNum 0 to 2 chooses which entry of PmonManager.ghosts appears after 2 s. A
                // value of 3 runs the attack and then clears the scene after 2.2 s. Any other
                // value starts nothing.
                switch (PmonManager.instance.signNum)
                {
                    case 0:
                      StartCoroutine(WaitGhostAper(0));
                        break;
                    case 1:
                      StartCoroutine(WaitGhostAper(1));
                      break;
                    case 2:
                      StartCoroutine(WaitGhostAper(2));
                      break;
                    case 3:
                      StartCoroutine(WaitAttackMon());
                        break;
                }
         
            }
            else
            {
                anim.CrossFade("anim.holeclose");
                manholeOpen = false;
                PmonManager.instance.holeOpen = false;
            }
        }
        else if(acttype == 2)
        {
            SoundManager.instance.PlaySounds(3);   
            if(!manholeOpen)
            {
                anim.CrossFade("anim.manhole");
                manholeOpen = true;
            
                // The attack clip is queued only if monMove is already set when the lid opens.
                // Closing the lid does not stop a coroutine that is already waiting.
                if (MonVsPlant.instance.monMove)
                {
                    StartCoroutine(WaitPmonOut());
                }
            }
            else
            {
                anim.CrossFade("anim.holeclose");
                manholeOpen = false;
                
            }
        }
        else if(acttype == 3)
        {
            SoundManager.instance.PlaySounds(11);
            if(!manholeOpen)
            {
                anim.CrossFade("anim.manhole");
                manholeOpen = true;
                muffin.SetActive(true);
            }
            else
            {
                anim.CrossFade("anim.holeclose");
                manholeOpen = false;
            }
        }
        else if(acttype == 4)
        {
            // Mode 4 opens only once. Later taps do nothing, not even play a sound, because there
            // is no close branch.
            if(!manholeOpen)
            {
                SoundManager.instance.PlaySounds(11);
                anim.CrossFade("anim.manhole");
                manholeOpen = true;
                muffin.SetActive(true);
            }

        }
    }

     /// <summary>
     /// Measured from the tap, MonAngry fires 2 s + 1.5 s = 3.5 s later, and closing the lid in the
     /// meantime does not cancel it.
     /// </summary>
     IEnumerator WaitGhostAper(int num)
    {
        yield return new WaitForSeconds(2.0f);
        PmonManager.instance.ghosts[num].SetActive(true);
        StartCoroutine(WaitMonAngry());
    }
     IEnumerator WaitMonAngry()
    {
        yield return new WaitForSeconds(1.5f);
           Monster1Manager.GetInstance().MonAngry();
    }
     IEnumerator WaitPmonOut()
    {
       yield return new WaitForSeconds(1.3f);
       PmonManager.instance.anim.CrossFade("anim.pmonattack1");

    }
     IEnumerator WaitAttackMon()
    {
       yield return new WaitForSeconds(2.2f);
       PmonManager.instance.AttackPmon();
       UImanager.instance.ClearScene();
    }


    public void MuffinApear()
    {
        muffin.SetActive(true);
        Monster1Manager.GetInstance().move = true;
        
    }

    /// <summary>
    /// Monster1Manager's AfterAct reaches this by name through SendMessage. Hiding the muffin leads
    /// to the delayed failure only when actType is 3.
    /// </summary>
    public void MuffinDisApear()
    {
        muffin.SetActive(false);

        if(Monster1Manager.GetInstance().actType == 3)
        {
            StartCoroutine(WaitMonAngry());
        }
    }
    // Update is called once per frame
    void Update () {
	
	}
}
