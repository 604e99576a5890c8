/*
 * Checks the game rules that the stage tests leave out. Each test builds its objects with the
 * SceneTest helpers, runs one frame, then drives them by taps at their positions or by direct
 * calls. Results are read from the monster's "monanim" Animator integer through Clip, from playing
 * Animation clips, and from the UImanager's pages. So every assertion depends on the fresh scene
 * that the base constructor sets up for that test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules and branches that the jobs rest on and that the jobs' own tests don't take.
public class RuleTests : SceneTest
{
    [Fact]
    public void LightsTurnOffOnTheNextTapAndBuffaloLightsWaitForTheirSign()
    {
        var traffic = Make<CarTrafficManager>();
        // The car light sits at x -5 and the three numbered lights at 0, 2 and 4, so each Tap
        // presses at its own point.
        var carLight = Make<CarLight>(-5, true);
        var lights = Enumerable.Range(0, 3).Select(i => Make<CarLight>(2 * i, true)).ToArray();
        // Make adds only a BoxCollider, so a SpriteRenderer is added by hand to all four lights;
        // Append brings carLight into the same loop.
        foreach (var light in lights.Append(carLight)) light.gameObject.AddComponent<SpriteRenderer>();
        for (int i = 0; i < 3; i++)
        {
            lights[i].lightnum = i;
            // The three lights get lightnum 0 to 2 and carType 1, while carLight keeps the default
            // values; the test reads their states through light1, light2 and light3.
            lights[i].carType = 1;
        }
        // One frame runs before any tap, as in every test here once the scene is built.
        Host.Frame();
        // Two taps on the car light set light1 and then clear it, so each tap flips it.
        Tap(carLight);
        Assert.True(traffic.light1);
        Tap(carLight);
        Assert.False(traffic.light1);
        // A first round of taps on the carType 1 lights leaves all three flags false, and only the
        // second round sets them.
        foreach (var light in lights) Tap(light);
        Assert.False(traffic.light1 || traffic.light2 || traffic.light3);
        foreach (var light in lights) Tap(light);
        Assert.True(traffic.light1 && traffic.light2 && traffic.light3);
        // buffMan stays hidden until BuffOnTrue, which shows it along with signs[2].
        Assert.False(traffic.buffMan.activeSelf);
        traffic.BuffOnTrue();
        Assert.True(traffic.buffMan.activeSelf && traffic.signs[2].activeSelf);
        // With that sign up, the next tap on lights[0] clears light1 again.
        Tap(lights[0]);
        Assert.False(traffic.light1);
    }

    [Fact]
    public void MonsterActsOnArrivalByItsActType()
    {
        var monster = Monster();
        var boy = Make<BoyManager>(name: "Boy");
        boy.gameObject.AddComponent<Animation>();
        // The rock's left button starts visible so the last assertion can show that the stoneOn
        // arrival hides it.
        var rock = Make<RollTheMon>(name: "Rock");
        rock.buttonleft.SetActive(true);
        Host.Frame();
        // Arrive sets the act type and target position, raises both actcontroll and move, and runs
        // one frame, so each call is one arrival handled in that frame.
        void Arrive(int actType, int posNum)
        {
            monster.actType = actType;
            monster.posNum = posNum;
            monster.actcontroll = monster.move = true;
            Host.Frame();
        }
        // The same actType 4 clears with clip 2 at posNum 1 but fails with clip 15 and the boy's
        // "boy.defeated" at posNum 0, so position decides the result.
        Arrive(4, 1);
        Assert.Equal(2, Clip(monster));
        Assert.True(ui.clearPage.activeSelf);
        Arrive(4, 0);
        Assert.Equal(15, Clip(monster));
        Assert.True(ui.failedPage.activeSelf && boy.GetComponent<Animation>().IsPlaying("boy.defeated"));
        // actType 1 resets the clip to 0 and clears actcontroll, so this arrival switches its own
        // handling off.
        Arrive(1, 0);
        Assert.Equal(0, Clip(monster));
        Assert.False(monster.actcontroll);
        // actType 5 fails with clip 15 unless stoneOn is set; with it, the monster gets clip 21,
        // posNum 1 and moveSpeed 3.5, and the rock's left button is hidden.
        Arrive(5, 0);
        Assert.Equal(15, Clip(monster));
        monster.stoneOn = true;
        Arrive(5, 0);
        Assert.Equal((21, 1, 3.5f), (Clip(monster), monster.posNum, monster.moveSpeed));
        Assert.False(rock.buttonleft.activeSelf);
    }

    [Fact]
    public void ManholeSignsDecideWhatComesOut()
    {
        var monster = Monster();
        var plants = Make<PmonManager>();
        var hole = Make<ManholeManager>(5, true);
        hole.acttype = 1;
        var muffinHole = Make<ManholeManager>(10, true);
        muffinHole.acttype = 3;
        Host.Frame();
        // DogSigns runs before the hole is tapped; its effect shows when ghosts[1] appears after
        // the opening.
        plants.DogSigns();
        Tap(hole);
        Assert.True(plants.holeOpen);
        // The ghost is out within 2 seconds, and the failed page comes after 2 and by 3.5 seconds.
        Host.Run(2);
        Assert.True(plants.ghosts[1].activeSelf);
        Assert.False(ui.failedPage.activeSelf);
        Host.Run(1.5f);
        Assert.True(ui.failedPage.activeSelf);
        // A second tap closes the hole and does not clear the stage.
        Tap(hole);
        Assert.False(plants.holeOpen || ui.clearPage.activeSelf);
        // The acttype 3 hole shows its muffin on a single tap.
        Tap(muffinHole);
        Assert.True(muffinHole.muffin.activeSelf);
    }

    [Fact]
    public void ChickenAndPlantMonsterTurnOnTickling()
    {
        var monster = Monster();
        var plant = Make<PlantMon>();
        var chicken = Make<MonVsPlant>();
        var plants = Make<PmonManager>();
        Host.Frame();
        // Three MonEat calls give clip 5, and the fourth gives clip 15, so the chicken counts its
        // feedings.
        for (int i = 0; i < 3; i++) chicken.MonEat();
        Assert.Equal(5, Clip(monster));
        chicken.MonEat();
        Assert.Equal(15, Clip(monster));
        // After MonsterAnimate(0), MonsterToTickles without MonTicklesOn plays the plant's defeat
        // clip, and the clip reads 15 afterwards.
        monster.MonsterAnimate(0);
        chicken.MonsterToTickles();
        Assert.True(plant.anim.IsPlaying("anim.pmondepeated"));
        Assert.Equal(15, Clip(monster));
        // Once MonTicklesOn has run, the same call shows tickles instead, and MonnPmonAct then
        // gives clip 16, the plant's eat clip and a clear.
        plants.MonTicklesOn();
        chicken.MonsterToTickles();
        Assert.True(chicken.tickles.activeSelf);
        plants.MonnPmonAct();
        Assert.Equal(16, Clip(monster));
        Assert.True(plants.anim.IsPlaying("anim.pmoneat") && ui.clearPage.activeSelf);
    }

    [Fact]
    public void BackgroundArrowsFollowTheSecondPairAndHideFromTen()
    {
        var back = Make<BackGround>();
        // With the second range set to 2..3, backNum 1 below it shows only the right arrow and
        // backNum 4 above it shows only the left; at 10 both arrows hide.
        back.minBack2 = 2;
        back.maxBack2 = 3;
        back.backNum = 1;
        back.ButtonActive();
        Assert.True(back.buttonRight.activeSelf && !back.buttonLeft.activeSelf);
        back.backNum = 4;
        back.ButtonActive();
        Assert.True(!back.buttonRight.activeSelf && back.buttonLeft.activeSelf);
        back.backNum = 10;
        back.ButtonActive();
        Assert.False(back.buttonRight.activeSelf || back.buttonLeft.activeSelf);
    }
}
