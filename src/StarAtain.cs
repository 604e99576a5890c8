/*
 * Collects a star on click. A small star sets a reward of 10 and opens the star page, while a big
 * one sets 100 and opens the big star page. Both record star data before the star is hidden.
 * AddCoin and ShowAdd close those pages.
 */
using UnityEngine;

public class StarAtain : MonoBehaviour
{
    public bool bigStar;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnMouseDown()
    {
        if(!bigStar)
        {
            UImanager.instance.rewardMoney = 10;
            UImanager.instance.StarPageOpen();
            StarManager.instance.SetStarData();
        }
        else
        {
            UImanager.instance.rewardMoney = 100;
            UImanager.instance.BigStarPageOpen();
            StarManager.instance.SetStarData();
        }
        // Deactivating the star stops further clicks, so each star pays out once while it stays
        // hidden.
        gameObject.SetActive(false);
        

    }

    public void AddCoin(int value)
    {
        UImanager.instance.AddCoin(value);
        UImanager.instance.DisplayCoin();
        UImanager.instance.StarPageClose();
    }
    public void ShowAdd()
    {
        SoundManager.instance.PlaySounds(1);
        UImanager.instance.BigStarPageClose();
        UnityAdsHelper.instance.ShowRewardedAd();
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
