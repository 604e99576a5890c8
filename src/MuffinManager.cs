/*
 * Handles muffins and poison for the monster. The first two muffins are plain meals. The third
 * also arms poisonOn and stores animation 16 in aniNumber. Any muffin after that fails the scene.
 * Poison eaten before arming fails the scene, and poison eaten after arming clears it.
 */
using UnityEngine;

public class MuffinManager : MonoBehaviour {
    public int muffinNum;
    public bool poisonOn;
	// Use this for initialization
	void Start () {
        muffinNum = 0;
        poisonOn = false;
	}
	
    public void EatMuffin()
    {
        if(!poisonOn)
        {
            // muffinNum 0 and 1 only play the eat animation. At 2 it also arms the poison, so the
            // call at muffinNum 3 fails.
            if(muffinNum < 2)
            {
                Monster1Manager.GetInstance().MonsterAnimate(9);
                
            }
            else if(muffinNum >= 2)
            {
               
                Monster1Manager.GetInstance().MonsterAnimate(9);
                Monster1Manager.GetInstance().aniNumber = 16;    
                poisonOn = true;
            }
        }
        else
        {
            Monster1Manager.GetInstance().MonsterAnimate(15);
            SoundManager.instance.PlaySounds(11);
            UImanager.instance.faildeScene();
        }
        muffinNum ++;
        

    }


    public void EatPoison()
    {
        // The sprite swap happens in both outcomes.
        Monster1Manager.GetInstance().ChangeObb();
        if(!poisonOn)
        {
            Monster1Manager.GetInstance().MonsterAnimate(15);
            SoundManager.instance.PlaySounds(11);
            UImanager.instance.faildeScene();
        }
        else
        {
             Monster1Manager.GetInstance().MonsterAnimate(17);
             UImanager.instance.ClearScene();
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
