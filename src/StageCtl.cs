/*
 * Sets up one stage card on the stage select screen by comparing its stageNumber with progress
 * values in UImanager. sceneData marks unlocked and cleared stages, firstStart drives the unlock
 * animation, and buyHintData tracks bought hints. The card also prices the hint by stage range. It
 * then handles buying a hint, starting the stage by loading scene stageNumber + 1, and refreshing
 * the coin display. Coins, hints and play counts change only through UImanager methods.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StageCtl : MonoBehaviour
{
    public int stageNumber;
    public GameObject hintButton;
    public GameObject startButton;
    public GameObject buyConFirmPage;
    public Text ConfirmHintCoast;
    public GameObject lockStage;
    public GameObject endImage;
    public GameObject clear;
    public GameObject stageRound;
    //com에 소지되어져 있는 재화 표기
    public Text coinAll;

    //hint를 열 때 소모되는 단가
    private int coastStart;
    private int coastHint;
    public Text coastStartDp;
    public Text coastHintDp;

    public Animation lockanim;


    //particleLock
    public Transform particlePos2;
    public GameObject particleLock;
    // Start is called before the first frame update
    void Start()
    {
        // For the current stage, the unlock clip plays when it is also firstStart, and the idle
        // clip plays when it is below firstStart. Above firstStart, neither clip plays.
        if (stageNumber == UImanager.instance.sceneData)
        {
            if (stageNumber == UImanager.instance.firstStart)
            {
                lockanim.CrossFade("uianim.lock");
            }
            else if(stageNumber < UImanager.instance.firstStart)
            {
                lockanim.CrossFade("uianim.idles");
            }
        }
        else if(stageNumber< UImanager.instance.sceneData)
        {
            // Stages below sceneData show no lock.
            lockStage.SetActive(false);
        }
        else if(stageNumber > UImanager.instance.sceneData)
        {
            lockanim.CrossFade("uianim.locks");

        }
        // Later blocks can overwrite what earlier ones set, so their order matters. Example: stage
        // 7 with sceneData 5 and buyHintData 8 is first locked with its buttons hidden. The
        // bought-hint block below then shows its end image and hides the lock again.
        if (stageNumber >= UImanager.instance.sceneData)
        {
            endImage.SetActive(false);
            stageRound.SetActive(false);
        }
        else
        {
            endImage.SetActive(true);
            stageRound.SetActive(true);
        }
        if (stageNumber <= UImanager.instance.sceneData)
        {
            startButton.SetActive(true);
            hintButton.SetActive(true);
            
            
        }
        else
        {
            lockStage.SetActive(true);
            startButton.SetActive(false);
            hintButton.SetActive(false);
            
            

        }
        if (stageNumber < UImanager.instance.sceneData)
        {
            clear.SetActive(true);
        }
        else
        {
            clear.SetActive(false);
        }

        // A stage below buyHintData already has its hint, so the hint button goes away and the end
        // image shows even if the stage is still locked.
        if (stageNumber < UImanager.instance.buyHintData)
        {
            hintButton.SetActive(false);
            endImage.SetActive(true);
            lockStage.SetActive(false); 

        }
        

        // Stages 1 to 5 are free and get no hint price text. Stages 6 to 10 cost 20, 11 to 20 cost
        // 30, and above 20 cost 40. The start cost is 0 in every range.
        if (stageNumber <= 5)
        {
            coastStart = 0;
            coastHint = 0;
        }

        if (stageNumber > 5 & stageNumber <= 10)
        {
            coastStart = 0;
            coastHint = 20;
            coastHintDp.text = coastHint.ToString("N0");
        }
        else if(stageNumber > 10 & stageNumber <= 20)
        {
            coastStart = 0;
            coastHint = 30;
            coastHintDp.text = coastHint.ToString("N0");
        }
        else if (stageNumber > 20) 
        {
            coastStart = 0;
            coastHint = 40;
            coastHintDp.text = coastHint.ToString("N0");
        }
        coinAll.text = UImanager.instance.coin.ToString("N0");
        coastStartDp.text = coastStart.ToString("N0");
    }
    public void OpenHintBuyConfirm()
    {
        // The confirm page opens only when coins cover the price; otherwise the ad page opens
        // instead.
        if (UImanager.instance.coin >= coastHint)
        {
            SoundManager.instance.PlaySounds(6);
            if (stageNumber <= 5)
            {
                ConfirmHintCoast.text = "Buy a hint for free!";
            }
            else
            {
                ConfirmHintCoast.text = "Buy a hint for " + coastHint.ToString("N0") + " stars?";
            }
            
            UImanager.instance.coastConfirmPage.SetActive(true);
        }
        else
        {
            UImanager.instance.ShowAdPageOpen();
            SoundManager.instance.PlaySounds(7);
            
        }
       
        
    }

public void HintBuy()
    {
        // Hints must be bought in order, because only the stage equal to buyHintData can buy. The
        // coin check is repeated here before spending.
        if (UImanager.instance.coin >= coastHint && stageNumber == UImanager.instance.buyHintData)
        {
            SoundManager.instance.PlaySounds(3);
            UImanager.instance.SubCoin(coastHint);
            Instantiate(particleLock, particlePos2.position, transform.rotation);
            // The end image appears 0.7 seconds later, after the particle effect has started.
            StartCoroutine(DelayEndImage());
            UImanager.instance.AddHintData();
            hintButton.SetActive(false);
            coinAll.text = UImanager.instance.coin.ToString("N0");
            buyConFirmPage.SetActive(false);
        }
    }
    IEnumerator DelayEndImage()
    {
        yield return new WaitForSeconds(0.7f);
        endImage.SetActive(true);
    }

    public void GameStart()
    {
        if (UImanager.instance.coin >= coastStart)
        {
            // The start cost is charged only for stages not yet cleared, at or beyond sceneData.
            if (stageNumber >=  UImanager.instance.sceneData)
            {
                UImanager.instance.SubCoin(coastStart);
            }
            SoundManager.instance.PlaySounds(5);
            // The scene build index is one past the stage number, so stage 1 loads index 2. The
            // lines after this still run, because Unity finishes the current frame before
            // switching scenes.
            SceneManager.LoadScene(stageNumber + 1);
            coinAll.text = UImanager.instance.coin.ToString("N0");
            UImanager.instance.AddPlayNum();
            AdmobManager.instance.DeleteBannerAd();
        }
        else if (stageNumber < UImanager.instance.sceneData)
        {
            // Cleared stages can be replayed even without enough coins.
            SoundManager.instance.PlaySounds(1);
            SceneManager.LoadScene(stageNumber + 1);
            coinAll.text = UImanager.instance.coin.ToString("N0");
            UImanager.instance.AddPlayNum();
            AdmobManager.instance.DeleteBannerAd();
        }
        else
        {
            UImanager.instance.ShowAdPageOpen();
            SoundManager.instance.PlaySounds(7);
        }
    }

    public void AddFirstStartNumber()
    {
         // Only the card that currently matches firstStart advances it; calls from other cards do
         // nothing.
         if(stageNumber == UImanager.instance.firstStart)
        {
            UImanager.instance.AddFirstStart();
        }
    }

    public void DisplayCoinAll()
    {
        coinAll.text = UImanager.instance.coin.ToString("N0");
    }

    // Update is called once per frame
    void Update()
    {
      
    }
}
