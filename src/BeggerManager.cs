/*
 * Drives the beggar's animations and the props around them: TakeGift counts coins against giveNum,
 * and the other methods switch clips or show and hide the gift and reward objects.
 */
using UnityEngine;

public class BeggerManager : MonoBehaviour
{
    public Animation anim;
    public GameObject gift;
    public GameObject reward;
    public GameObject reward1;
    public GameObject collTag;
    public int giveNum;
    public int coinNum;
  

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void GiveGift()
    {
        anim.CrossFade("anim.givegift");
    }

    public void TakeGift()
    {
       
        // Example with giveNum 2: the first two calls (coinNum 0 and 1) play takegift, the third
        // gives the gift and hides collTag; coinNum rises on every call, so later calls give it
        // again.
        if(coinNum < giveNum)
        {
            anim.CrossFade("anim.takegift");
            
        }
        else
        {
            GiveGift();
            collTag.SetActive(false);
        }

        coinNum++;
    }
   
    public void OnlyTakeGift()
    {
        anim.CrossFade("anim.takeit2");
    }

    
    public void RewardObjOn()
    {
        reward.SetActive(true);
    }

    public void RewardObjOff()
    {
        reward.SetActive(false);
    }

    public void Reward1ObjOn()
    {
        reward1.SetActive(true);
    }

    public void Reward1ObjOff()
    {
        reward1.SetActive(false);
    }

    public void ActiveGift()
    {
        gift.SetActive(true);
    }

    public void BegIdle()
    {
        anim.CrossFade("anim.beg");
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
