/*
 * Builds the managers of the stage-select screen and of a stage in code, seeds PlayerPrefs, runs
 * Host frames and taps, then checks object state, saved values and printed output. The areas
 * covered are the board, hint buying, stage start, scrolling, audio settings, sounds, sharing,
 * stars and clearing. Saved progress is set before the first Host.Frame because UImanager reads it
 * in Awake during that frame.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Jobs 1 to 9 of shared/jobs.md: the stage-select screen, coins, stars, settings and sharing.
public class MenuTests : SceneTest
{
    /// <summary>
    /// Sets the stage number before the first frame runs the board's Awake and Start.
    /// </summary>
    StageCtl Board(int stageNumber)
    {
        var board = Make<StageCtl>();
        board.stageNumber = stageNumber;
        return board;
    }

    [Fact]
    public void StageSelectBoardShowsSavedProgress()
    {
        // With sceneData 3, stage 1 counts as cleared, stage 3 is the newest open stage with its
        // start and hint buttons, and stage 4 stays locked with both buttons hidden.
        PlayerPrefs.SetInt("sceneData", 3);
        PlayerPrefs.SetInt("firstStart", 3);
        PlayerPrefs.SetInt("buyHintData", 2);
        PlayerPrefs.SetInt("coin", 45);
        var boards = new[] { 1, 3, 4, 7 }.Select(Board).ToArray();
        Host.Frame();
        Assert.True(boards[0].clear.activeSelf && !boards[0].hintButton.activeSelf && boards[0].endImage.activeSelf);
        Assert.True(boards[1].lockanim.IsPlaying("uianim.lock") && boards[1].startButton.activeSelf && boards[1].hintButton.activeSelf);
        Assert.True(boards[2].lockanim.IsPlaying("uianim.locks") && !boards[2].startButton.activeSelf && !boards[2].hintButton.activeSelf);
        // Expected hint prices are 20 on stage 7, 30 on stage 15 and 40 on stage 25.
        Assert.Equal("20", boards[3].coastHintDp.text);
        Assert.Equal("45", boards[0].coinAll.text);
    }

    [Fact]
    public void HintPricesAndUnlockClipsFollowTheStage()
    {
        PlayerPrefs.SetInt("sceneData", 3);
        PlayerPrefs.SetInt("firstStart", 4);
        var boards = new[] { 3, 4, 15, 25 }.Select(Board).ToArray();
        Host.Frame();
        // The stage and sceneData match the test above, but firstStart 4 instead of 3 changes
        // stage 3's clip from "uianim.lock" to "uianim.idles".
        Assert.True(boards[0].lockanim.IsPlaying("uianim.idles"));
        Assert.Equal(("30", "40"), (boards[2].coastHintDp.text, boards[3].coastHintDp.text));
        boards[0].OpenHintBuyConfirm();
        Assert.Equal("Buy a hint for free!", boards[0].ConfirmHintCoast.text);
        // The free hint on stage 3 leaves buyHintData at its default of 1.
        boards[0].HintBuy();
        Assert.Equal(1, ui.buyHintData);
        // Four calls raise firstStart from 4 to 5 only.
        foreach (var board in boards) board.AddFirstStartNumber();
        Assert.Equal(5, ui.firstStart);
    }

    [Fact]
    public void BuyingAHintSpendsCoinsAndShowsTheEndImageLater()
    {
        PlayerPrefs.SetInt("coin", 50);
        PlayerPrefs.SetInt("buyHintData", 7);
        var board = Board(7);
        Host.Frame();
        board.OpenHintBuyConfirm();
        Assert.True(ui.coastConfirmPage.activeSelf);
        Assert.Equal("Buy a hint for 20 stars?", board.ConfirmHintCoast.text);
        // The 20-coin price takes 50 down to 30, and buyHintData goes from 7 to 8.
        board.HintBuy();
        Assert.Equal((30, 8), (ui.coin, ui.buyHintData));
        Assert.False(board.hintButton.activeSelf);
        // Run(0.6) is 30 frames and Run(0.1) is 5 more, so the end image appears between 0.6 s and
        // 0.7 s after HintBuy.
        Host.Run(0.6f);
        Assert.False(board.endImage.activeSelf);
        Host.Run(0.1f);
        Assert.True(board.endImage.activeSelf);

        // With 10 coins, under the 20 price, the confirm opens the ad page instead.
        ui.coin = 10;
        board.OpenHintBuyConfirm();
        Assert.True(ui.adPage.activeSelf);
    }

    [Fact]
    public void StartingAStageLoadsItsSceneAndRemovesTheBanner()
    {
        Make<AdmobManager>();
        var board = Board(2);
        Host.Frame();
        var log = Output(board.GameStart);
        // Starting stage 2 loads build index 3 and saves playNum 1.
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(1, PlayerPrefs.GetInt("playNum"));
        Assert.Contains("banner removed", log);
    }

    [Fact]
    public void StageListGlidesBetweenPages()
    {
        PlayerPrefs.SetInt("sceneData", 5);
        var page = Make<ScrollPage>();
        page.speed = 20;
        page.totalViewNumber = 2;
        page.movePosition = new[] { new Vector3(0, 0), new Vector3(-10, 0) };
        var snap = Make<ScrollSnap>();
        snap.moveValue = 100;
        snap.gameObject.AddComponent<RectTransform>();
        var select = Make<SelectStageManager>();
        page.buttonRight.SetActive(true);
        Host.Frame();
        // With sceneData 5, the first frame is expected to put the snap at x = -1260 and the
        // select object at x = 10.
        Assert.Equal(-1260, snap.GetComponent<RectTransform>().anchoredPosition.x);
        Assert.Equal(new Vector3(10, 0, 0), select.transform.position);

        page.MoveHighPosition();
        // One second covers the 10 units between the two movePosition entries and swaps which
        // arrow shows.
        Host.Run(1);
        Assert.Equal(new Vector3(-10, 0), page.transform.position);
        Assert.True(!page.buttonRight.activeSelf && page.buttonLeft.activeSelf);
        page.MoveLowPosition();
        Host.Run(1);
        Assert.Equal(new Vector3(0, 0), page.transform.position);
        Assert.True(page.buttonRight.activeSelf && !page.buttonLeft.activeSelf);
    }

    SetManager Settings()
    {
        var settings = Make<SetManager>();
        settings.toggles.AddComponent<Toggle>();
        settings.toggles2.AddComponent<Toggle>();
        return settings;
    }

    [Fact]
    public void MusicAndSoundStayOffIntoTheNextScene()
    {
        var settings = Settings();
        Host.Frame();
        settings.toggles.GetComponent<Toggle>().isOn = false;
        settings.toggles2.GetComponent<Toggle>().isOn = false;
        settings.MusicAct();
        settings.SoundAct();
        Assert.True(settings.audios.mute && settings.audios2.mute);

        // Loading a scene destroys only the objects, and the new scene's settings are expected to
        // come up muted with both toggles off.
        NewScene(100);
        var menu = Settings();
        Host.Frame();
        Assert.True(menu.audios.mute && menu.audios2.mute);
        Assert.False(menu.toggles.GetComponent<Toggle>().isOn || menu.toggles2.GetComponent<Toggle>().isOn);
        menu.toggles.GetComponent<Toggle>().isOn = true;
        menu.MusicAct();
        Assert.False(menu.audios.mute);
        // soundOff is static and outlives scene loads, so it is put back to keep it from carrying
        // into other tests.
        SetManager.soundOff = false;
    }

    [Fact]
    public void SoundsMusicAndParticlesPlay()
    {
        var music = Make<BgmManager>();
        var particles = Make<PlayParticles>();
        particles.particlePos.position = new Vector3(3, 2);
        Host.Frame();
        sound.PlaySounds(4);
        // oneShot holds the last clip given to PlayOneShot, which should be clip 4.
        Assert.Same(sound.sounds[4], sound.GetComponent<AudioSource>().oneShot);
        Assert.True(music.anudio.isPlaying);
        music.StopSounds();
        Assert.False(music.anudio.isPlaying);
        particles.PlayParticle();
        // Instantiate names the copy with "(Clone)" and places it at particlePos.
        Assert.Equal(new Vector3(3, 2), GameObject.Find("particleLock(Clone)").transform.position);
    }

    [Fact]
    public void SharingOpensTheFeedWithEscapedParameters()
    {
        var log = Output(Make<SnsManager>().OnbtnFaceBook);
        Assert.StartsWith("OpenURL http://www.facebook.com/dialog/feed?app_id=YOUR_FACEBOOK_APP_ID&link=http%3A%2F%2Fwww.google.com&name=", log);
        Assert.Contains("&description=Very+Interestion+Game!&picture=https%3A%2F%2Fgoo.gl%2Fimages%2FcBG4bW&redirect_uri=", log);
    }

    [Fact]
    public void StarsRewardCoinsAndStayTaken()
    {
        var stars = Make<StarManager>();
        var small = Make<StarAtain>(5, true);
        var big = Make<StarAtain>(-5, true);
        big.bigStar = true;
        stars.star = small.gameObject;
        Make<UnityAdsHelper>();
        Host.Frame();
        Tap(small);
        // The small star is expected to reward 10 coins and the big one 100.
        Assert.Equal(10, ui.rewardMoney);
        Assert.True(ui.starPage.activeSelf);
        Assert.False(small.gameObject.activeSelf);
        small.AddCoin(10);
        Assert.Equal("10", ui.coinText.text);
        Assert.False(ui.starPage.activeSelf);

        Tap(big);
        Assert.Equal(100, ui.rewardMoney);
        Assert.True(ui.bigStarPage.activeSelf);
        // With no rewarded ad, the big star's reward isn't granted, so coin stays at 10.
        Assert.Contains("no rewarded ad", Output(big.ShowAdd));
        Assert.False(ui.bigStarPage.activeSelf);
        Assert.Equal(10, ui.coin);

        // The star flag in PlayerPrefs survives the new scene, so StarManager.Start reads it and
        // hides the star again.
        NewScene(1);
        var again = Make<StarManager>();
        again.star.SetActive(true);
        Host.Frame();
        Assert.False(again.star.activeSelf);
    }

    [Fact]
    public void ClearingTheNewestStageOpensTheNextOnce()
    {
        PlayerPrefs.SetInt("sceneData", 4);
        ui.sceneNumber = 4;
        Host.Frame();
        // Two clears of stage 4 raise sceneData only once, and clearing stage 2 changes nothing.
        ui.ClearScene();
        ui.ClearScene();
        Assert.True(ui.clearPage.activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("sceneData"));
        ui.sceneNumber = 2;
        ui.ClearScene();
        Assert.Equal(5, ui.sceneData);
        ui.faildeScene();
        Assert.True(ui.failedPage.activeSelf);
    }
}
