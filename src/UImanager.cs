/*
 * Holds the player's saved progress, read from PlayerPrefs with defaults in Awake and written back
 * after each change, and opens pages and plays camera clips on request. Awake also makes this the
 * static instance, which StarManager reads in Start; the frame loop runs all Awakes before any
 * Start, so the instance is set by then.
 */
using UnityEngine;
using UnityEngine.UI;

public class UImanager : MonoBehaviour
{
    public static UImanager instance;

    // Saved progress
    public int sceneData;
    public int firstStart;
    public int buyHintData;
    public int coin;
    public int playNum;

    // The stage being played; 100 on the stage-select scene
    public int sceneNumber;
    public int rewardMoney;

    public Text coinText;
    public GameObject coastConfirmPage;
    public GameObject adPage;
    public GameObject starPage;
    public GameObject bigStarPage;
    public GameObject clearPage;
    public GameObject failedPage;
    public Animation cameraAnim;

    private void Awake()
    {
        instance = this;
        // On a fresh save, sceneData, firstStart and buyHintData start at 1, so stage 1 is open,
        // while coin and playNum start at 0.
        sceneData = PlayerPrefs.GetInt("sceneData", 1);
        firstStart = PlayerPrefs.GetInt("firstStart", 1);
        buyHintData = PlayerPrefs.GetInt("buyHintData", 1);
        coin = PlayerPrefs.GetInt("coin", 0);
        playNum = PlayerPrefs.GetInt("playNum", 0);
    }

    public void SubCoin(int value)
    {
        coin -= value;
        PlayerPrefs.SetInt("coin", coin);
    }

    public void AddCoin(int value)
    {
        coin += value;
        PlayerPrefs.SetInt("coin", coin);
    }

    public void DisplayCoin()
    {
        // N0 prints a whole number with group separators, so 45 shows as "45" and 1234 as "1,234"
        // in a culture that groups with commas.
        coinText.text = coin.ToString("N0");
    }

    public void AddHintData()
    {
        buyHintData++;
        PlayerPrefs.SetInt("buyHintData", buyHintData);
    }

    public void AddFirstStart()
    {
        firstStart++;
        PlayerPrefs.SetInt("firstStart", firstStart);
    }

    public void AddPlayNum()
    {
        playNum++;
        PlayerPrefs.SetInt("playNum", playNum);
    }

    public void ShowAdPageOpen()
    {
        adPage.SetActive(true);
    }

    public void StarPageOpen()
    {
        starPage.SetActive(true);
    }

    public void StarPageClose()
    {
        starPage.SetActive(false);
    }

    public void BigStarPageOpen()
    {
        bigStarPage.SetActive(true);
    }

    public void BigStarPageClose()
    {
        bigStarPage.SetActive(false);
    }

    // Clearing the newest open stage opens the next one.
    public void ClearScene()
    {
        clearPage.SetActive(true);
        // With sceneData 4, clearing stage 4 saves 5; a second clear then compares 4 with 5 and
        // saves nothing, as does clearing stage 2.
        if (sceneNumber == sceneData)
        {
            sceneData++;
            PlayerPrefs.SetInt("sceneData", sceneData);
        }
    }

    public void faildeScene()
    {
        failedPage.SetActive(true);
    }

    public void PlayCameraanim()
    {
        cameraAnim.CrossFade("anim.camera");
    }

    public void PlayCameraanim2()
    {
        cameraAnim.CrossFade("anim.camera2");
    }

    public void PlayCameraShake()
    {
        cameraAnim.CrossFade("anim.camerashake");
    }

    public void StopShakeCamera()
    {
        cameraAnim.CrossFade("anim.cameraidle");
    }

    public void PlayShakeWalk()
    {
        cameraAnim.CrossFade("anim.shakewalk");
    }
}
