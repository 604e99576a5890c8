/*
 * Places muffins along a path, with mNum counting them. Each appearance sends the monster to its
 * next point unless PlantMon.grassOn is set, in which case an angry timer starts instead. Once
 * mNum passes 3, PlantMon starts moving. WaitEatMuffin hides the eaten muffin, moves the marker
 * along and advances the monster's posNum.
 */
using UnityEngine;
using System.Collections;

public class MonnPlantManager : MonoBehaviour {

    public GameObject[] muffin;
    public GameObject[] mPoint;
    public GameObject headset;
    public GameObject grass;
    private int mNum = 0;
	// Use this for initialization
	void Start () {
	}

    public void MuffinApear()
    {
        muffin[mNum].SetActive(true);

        if(!PlantMon.instance.grassOn)
        {
            mNum ++;

            Monster1Manager.GetInstance().move = true;
           
        
        }
        else
        {
            // With grass present, mNum is not advanced, so the next call reuses the same muffin
            // index. Each call also starts a 4 s MonAngryLater on this component.
            if(mNum <= 3)
            {
         
             StartCoroutine(Monster1Manager.GetInstance().MonAngryLater(4.0f));
            }
        }

        if(mNum > 3)
        {
            PlantMon.instance.move = true;
        }

    }

    public void HeadsetApear()
    {
        headset.SetActive(true);
        PlantMon.instance.headsetOn = true;
    }

    public void GrassApear()
    {
        grass.SetActive(true);
        PlantMon.instance.grassOn = true;
    }
    public void MuffinDisApear()
    {
        StartCoroutine(WaitEatMuffin());


    }

    IEnumerator WaitEatMuffin()
    {
        yield return new WaitForSeconds(0.4f);
        // mNum - 1 is the muffin just shown, because MuffinApear already incremented mNum. For
        // example, after the second muffin mNum is 2: this hides muffin[1], shows mPoint[2] and
        // hides mPoint[1].
        muffin[mNum-1].SetActive(false);

        if(mNum<4)
          mPoint[mNum].SetActive(true);
        mPoint[mNum-1].SetActive(false);

        Monster1Manager.GetInstance().move =false;
            Monster1Manager.GetInstance().posNum ++;
            Monster1Manager.GetInstance().actcontroll = true;
    }
    // Update is called once per frame
    void Update () {
	
	}
}
