/*
 * Decides between failure and clear at a pond from Monster1Manager.aniNumber, a counter that
 * MonAct raises on each call. Both MonAct and AppleAct branch on whether that counter has reached
 * 13.
 */
using UnityEngine;

public class PondManager : MonoBehaviour
{
    public GameObject apple;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void MonAct()
    {
        // Example: with aniNumber at 12 this plays state 9 and raises it to 13, so the next call
        // fails the scene.
        if(Monster1Manager.GetInstance().aniNumber < 13)
        {
            Monster1Manager.GetInstance().anim.SetInteger("monanim", 9);

        }

        else
        {
            
            Monster1Manager.GetInstance().anim.SetInteger("monanim", 15);
            SoundManager.instance.PlaySounds(11);
            UImanager.instance.faildeScene();
        }
        Monster1Manager.GetInstance().aniNumber++;
    }

    public void AppleAct()
    {
        // Below 13 the apple leads to failure; from 13 on it leads to a clear.
        if(Monster1Manager.GetInstance().aniNumber < 13)
        {
            apple.SetActive(true);
            Monster1Manager.GetInstance().anim.SetInteger("monanim", 15);
            SoundManager.instance.PlaySounds(11);
            UImanager.instance.faildeScene();
        }
        else
        {
            apple.SetActive(true);
            Monster1Manager.GetInstance().anim.SetInteger("monanim", 14);
            UImanager.instance.ClearScene();
        }
        
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
