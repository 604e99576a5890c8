/*
 * Runs the stage scripts one scene at a time. Each test builds what a stage needs with Make,
 * Monster and Body, runs a first frame, then drives the objects by taps, Meet collisions, direct
 * calls and timed Host.Run spans. Results are read from the monster's Animator integer through
 * Clip, from playing Animation clips, and from the clearPage and failedPage of the UImanager.
 * Paired Run calls, such as 1.4 then 0.1 seconds, bracket a delay, so the assertion between them
 * fixes when a delayed effect fires. Two tests call NewScene partway through to start a second,
 * separate case with new pages.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 10 to 36 of shared/jobs.md: what happens on the stages.
public class StageTests : SceneTest
{
    [Fact]
    public void BackgroundScrollsAndTheBigStickRollsTheRock()
    {
        var back = Make<BackGround>();
        back.speed = 10;
        back.firstBack = true;
        back.minBack1 = 1;
        // There are two move points, the second at -5, and speed is 10, so one second after
        // MoveRight is enough to reach it; ButtonActive then shows only the left arrow.
        back.movePosition = new[] { new Vector3(0, 0), new Vector3(-5, 0) };
        // The rock is named rockact, and the tap on the stick then plays "anim.rock" on this rock.
        var rock = Make<RockManager>(name: "rockact");
        var stick = Make<BigStick>(20, true);
        stick.leftButton.SetActive(true);
        Host.Frame();
        back.MoveRight();
        back.ButtonActive();
        Host.Run(1);
        Assert.Equal(new Vector3(-5, 0), back.transform.position);
        Assert.True(back.buttonLeft.activeSelf && !back.buttonRight.activeSelf);

        // The tap also hides leftButton; backNum is still 1 after 1.5 seconds and 0 by 1.6, so the
        // view steps back inside that window.
        Tap(stick);
        Assert.True(rock.anim.IsPlaying("anim.rock"));
        Assert.False(stick.leftButton.activeSelf);
        Host.Run(1.5f);
        Assert.Equal(1, back.backNum);
        Host.Run(0.1f);
        Assert.Equal(0, back.backNum);
        // A second tap, after the first one hid leftButton, does not start the roll again.
        rock.anim.Play("none");
        Tap(stick);
        Assert.True(rock.anim.IsPlaying("none"));
    }

    [Fact]
    public void MonsterWalksEatsAndGetsAngry()
    {
        var monster = Monster();
        monster.moveSpeed = 5;
        monster.moveAnim = 1;
        monster.actType = 2;
        // With moveSpeed 5 and a target 2 units away, one second covers the walk; moveAnim 1 is
        // the clip read one frame after move is set.
        monster.movepostition[0].transform.position = new Vector3(2, 0);
        var trigger = Make<MonsterTrigger>(10, true);
        var hamster = Body("Hamster", 20);
        var other = Make<MonsterAnim>();
        // The other MonsterAnim's Animator starts at 3 but reads 0 after the first frame, so its
        // start-up resets it; MonsterDefeated then sets 8.
        other.gameObject.AddComponent<Animator>().SetInteger("monanim", 3);
        Host.Frame();
        Assert.Equal(0, other.anim.GetInteger("monanim"));
        other.MonsterDefeated();
        Assert.Equal(8, other.anim.GetInteger("monanim"));
        monster.move = true;
        Host.Frame();
        Assert.Equal(1, Clip(monster));
        Host.Run(1);
        Assert.Equal(20, Clip(monster));
        Assert.True(ui.clearPage.activeSelf);

        // MonsterEatNAngry sets clip 5 and starts a timed failure; StopCoru cancels it, so the
        // page is still hidden 4 seconds later.
        monster.MonsterEatNAngry();
        Assert.Equal(5, Clip(monster));
        monster.StopCoru();
        Host.Run(4);
        Assert.False(ui.failedPage.activeSelf);
        // Started again without a stop, the failure lands after 3.5 and by 3.6 seconds, with clip
        // 15.
        monster.MonsterEatNAngry();
        Host.Run(3.5f);
        Assert.False(ui.failedPage.activeSelf);
        Host.Run(0.1f);
        Assert.Equal(15, Clip(monster));
        Assert.True(ui.failedPage.activeSelf);
        ui.failedPage.SetActive(false);
        // The page is hidden by hand so that the actType 6 arrival can be seen to fail again with
        // clip 15.
        monster.MonsterAnimate(0);
        monster.actType = 6;
        monster.actcontroll = monster.move = true;
        Host.Frame();
        Assert.Equal(15, Clip(monster));
        Assert.True(ui.failedPage.activeSelf);

        // Moving the Hamster-tagged body onto the trigger sets clip 9.
        Meet(hamster, trigger);
        Assert.Equal(9, Clip(monster));
    }

    [Fact]
    public void TrafficLightsDriveTheCarAndBuffaloesIntoTheMonster()
    {
        var monster = Monster(10);
        var traffic = Make<CarTrafficManager>();
        // The lights at -10, -12 and -14 stay clear of the car at 0 and of the monster at 10 that
        // the car drives into.
        var lights = Enumerable.Range(0, 3).Select(i => Make<CarLight>(-10 - 2 * i, true)).ToArray();
        var car = Make<CarManager>(0, true);
        car.goal.transform.position = new Vector3(20, 0);
        car.moveSpeed = 10;
        for (int i = 0; i < 3; i++)
        {
            lights[i].lightnum = i;
            lights[i].gameObject.AddComponent<SpriteRenderer>();
        }
        Host.Frame();
        // One tap on each default-type light sets drive; at speed 10 the car reaches the monster
        // within a second, giving clip 2, a clashParticle clone and a clear.
        foreach (var light in lights) Tap(light);
        Assert.True(traffic.drive);
        Host.Run(1);
        Assert.Equal(2, Clip(monster));
        Assert.NotNull(GameObject.Find("clashParticle(Clone)"));
        Assert.True(ui.clearPage.activeSelf);
        // DogOnTrue shows ghost[0] and fails the stage between 1.4 and 1.5 seconds later.
        traffic.DogOnTrue();
        Assert.True(traffic.ghost[0].activeSelf);
        Host.Run(1.4f);
        Assert.False(ui.failedPage.activeSelf);
        Host.Run(0.1f);
        Assert.True(ui.failedPage.activeSelf);

        // NewScene makes a new UImanager and SoundManager, so the buffalo case reads pages of its
        // own.
        NewScene(1);
        monster = Monster(10);
        traffic = Make<CarTrafficManager>();
        var driver = Make<BuffmanManager>(-20, true);
        var buffalo = Make<BuffaloManager>(0, true);
        buffalo.moveposition.position = new Vector3(20, 0);
        buffalo.moveSpeed = 10;
        Host.Frame();
        // A tap on the driver sends the buffalo, at speed 10, 10 units to the monster within a
        // second, for clip 2 and a clear.
        Tap(driver);
        Host.Run(1);
        Assert.Equal(2, Clip(monster));
        Assert.True(ui.clearPage.activeSelf);
        // This bufftype buffalo is made after the first frame, so its start-up runs inside the
        // next Run; it plays buffstop, drive goes false and the stage fails with clip 15.
        var stopper = Make<BuffaloManager>(0, true);
        stopper.bufftype = true;
        stopper.moveposition.position = new Vector3(20, 0);
        stopper.moveSpeed = 10;
        Host.Run(1);
        Assert.True(stopper.anim.IsPlaying("anim.buffstop"));
        Assert.False(traffic.drive);
        Assert.Equal(15, Clip(monster));
        Assert.True(ui.failedPage.activeSelf);
    }

    [Fact]
    public void ManholesSendTheMonsterAndThePlantMonsterOut()
    {
        var monster = Monster();
        var hole = Make<ManholeManager>(5, true);
        var plants = Make<PmonManager>();
        var plantHole = Make<ManholeManager>(10, true);
        plantHole.acttype = 1;
        var pmon = Make<ManHolenPmon>(15, true);
        Host.Frame();
        // The first tap on the default hole sets posNum 0 and actType 2; the second moves on to
        // posNum 1 and actType 3.
        Tap(hole);
        Assert.Equal((0, 2), (monster.posNum, monster.actType));
        Tap(hole);
        Assert.Equal((1, 3), (monster.posNum, monster.actType));

        // After PlantSigns, the monster starts moving between 0.7 and 0.8 seconds.
        monster.actType = 0;
        plants.PlantSigns();
        Host.Run(0.7f);
        Assert.False(monster.move);
        Host.Run(0.1f);
        Assert.True(monster.move);
        // The acttype 1 hole brings the plant monster out with "anim.plantmon", clearing the stage
        // between 2.1 and 2.2 seconds after the tap.
        Tap(plantHole);
        Host.Run(2.1f);
        Assert.False(ui.clearPage.activeSelf);
        Host.Run(0.1f);
        Assert.True(plants.anim.IsPlaying("anim.plantmon") && ui.clearPage.activeSelf);

        // Four taps on the ManHolenPmon play its defeat clip, and a fifth plays pmonout.
        for (int i = 0; i < 4; i++) Tap(pmon);
        Assert.True(pmon.anim.IsPlaying("anim.pmon.defeat"));
        Tap(pmon);
        Assert.True(pmon.anim.IsPlaying("anim.pmonout"));
    }

    [Fact]
    public void PlantMonsterChickenAndMuffins()
    {
        var monster = Monster();
        var plant = Make<PlantMon>();
        // With movespeed 10 and the target 3 away, one second is enough for the plant to arrive.
        plant.movespeed = 10;
        plant.pmoveposition.transform.position = new Vector3(3, 0);
        var grower = Make<MonnPlantManager>();
        var chicken = Make<MonVsPlant>(5, true);
        var muffins = Make<MuffinManager>();
        Host.Frame();
        // With the headset and grass shown, the arrival plays eat2 and clears; once headsetOn is
        // cleared and the plant is put back, the next arrival gives the monster clip 6 and fails.
        grower.HeadsetApear();
        grower.GrassApear();
        plant.move = true;
        Host.Run(1);
        Assert.True(plant.anim.IsPlaying("anim.pmon.eat2") && ui.clearPage.activeSelf);
        plant.headsetOn = false;
        plant.transform.position = new Vector3(0, 0);
        plant.move = true;
        Host.Run(1);
        Assert.Equal(6, Clip(monster));
        Assert.True(ui.failedPage.activeSelf);

        // The chicken's feather shows on the third MonEat and not before; a tap then makes it
        // jump.
        chicken.MonEat();
        chicken.MonEat();
        Assert.False(chicken.feather.activeSelf);
        chicken.MonEat();
        Assert.True(chicken.feather.activeSelf);
        Tap(chicken);
        Assert.True(chicken.anim.IsPlaying("anim.chickenJump"));

        // clearPage is hidden by hand so the muffin result can be seen.
        ui.clearPage.SetActive(false);
        // Three muffins and then poison give clip 17 and a clear, while poison on a new
        // MuffinManager with no muffins eaten gives 15.
        for (int i = 0; i < 3; i++) muffins.EatMuffin();
        muffins.EatPoison();
        Assert.Equal(17, Clip(monster));
        Assert.True(ui.clearPage.activeSelf);
        Make<MuffinManager>().EatPoison();
        Assert.Equal(15, Clip(monster));
    }

    [Fact]
    public void MoonAndSun()
    {
        var monster = Monster(20);
        var moon = Make<MoonAttack>(0, true);
        var moonLook = Make<MoonAnimCon>(5, true);
        moonLook.gameObject.AddComponent<Animator>();
        var sun = Body("Sun", -10);
        Host.Frame();
        // The Sun body meeting the moon plays moonAttack; meeting the MoonAnimCon sets moonaim to
        // 1 on the Animator added here.
        Meet(sun, moon);
        Assert.True(moon.moonanim.IsPlaying("anim.moonAttack"));
        Meet(sun, moonLook);
        Assert.Equal(1, moonLook.GetComponent<Animator>().GetInteger("moonaim"));
        // The battery appears on the third MonEat; MonAct then gives clip 8 and a clear.
        moon.MonEat();
        moon.MonEat();
        Assert.False(moon.battery.activeSelf);
        moon.MonEat();
        Assert.True(moon.battery.activeSelf);
        moon.MonAct();
        Assert.Equal(8, Clip(monster));
        Assert.True(ui.clearPage.activeSelf);
    }

    [Fact]
    public void RocketFiresAndBlowsUpTheMonster()
    {
        var monster = Monster(20);
        var back = Make<BackGround>();
        // movePosition gets two zeroed entries, one for each backNum value reached here.
        back.movePosition = new Vector3[2];
        var rocket = Make<RoketStart>(0, true);
        Host.Frame();
        // The tap fires the rocket, and backNum goes from 0 to 1 between 0.6 and 0.7 seconds
        // later.
        Tap(rocket);
        Assert.True(rocket.anim.IsPlaying("anim.roketfire"));
        Host.Run(0.6f);
        Assert.Equal(0, back.backNum);
        Host.Run(0.1f);
        Assert.Equal(1, back.backNum);
        // The monster meeting the rocket shows the bomb; MonsterDead on a separate RoketAnim gives
        // clip 10 and a clear.
        Meet(monster.gameObject, rocket);
        Assert.True(rocket.bomb.activeSelf);
        Make<RoketAnim>().MonsterDead();
        Assert.Equal(10, Clip(monster));
        Assert.True(ui.clearPage.activeSelf);
    }

    [Fact]
    public void LampBombMonsterWalksThereAndBack()
    {
        var bomb = Make<MonsterBomb>();
        var end = new Vector3(4, 0);
        bomb.monEndPosition.transform.position = end;
        Host.Frame();
        // MonMoveStart is reached by message; one frame later the bomb's own monster plays walk
        // clip 5, read through bomb.anim rather than Clip.
        bomb.gameObject.SendMessage("MonMoveStart");
        Host.Frame();
        Assert.Equal(5, bomb.anim.GetInteger("monanim"));
        // Within 3 seconds the monster stands at the end point with clip 0, and 2.5 seconds later
        // it has clip 1.
        Host.Run(3);
        Assert.Equal(end, bomb.monster.transform.position);
        Assert.Equal(0, bomb.anim.GetInteger("monanim"));
        Host.Run(2.5f);
        Assert.Equal(1, bomb.anim.GetInteger("monanim"));
        // MonsterAfterAct plays missbroken while the monster is away from the end point and
        // brokenLight once it is placed there.
        bomb.MonsterAfterAct();
        Assert.True(bomb.ani.IsPlaying("anim.missbroken"));
        bomb.monster.transform.position = end;
        bomb.MonsterAfterAct();
        Assert.True(bomb.ani.IsPlaying("anim.brokenLight"));
        // MonDead gives clip 4 and a clear; MonEscape gives 15 and a failure.
        bomb.MonDead();
        Assert.Equal(4, bomb.anim.GetInteger("monanim"));
        Assert.True(ui.clearPage.activeSelf);
        bomb.MonEscape();
        Assert.Equal(15, bomb.anim.GetInteger("monanim"));
        Assert.True(ui.failedPage.activeSelf);
    }

    [Fact]
    public void FallingRocks()
    {
        var monster = Monster(20);
        var rock = Make<RockManager>(0, true);
        var roll = Make<RollTheMon>(40, true);
        var pond = Body("Pond", -10);
        Host.Frame();
        // The Pond body meeting the rock gives clip 19 at once and a clear between 1.1 and 1.2
        // seconds later.
        Meet(pond, rock);
        Assert.Equal(19, Clip(monster));
        Host.Run(1.1f);
        Assert.False(ui.clearPage.activeSelf);
        Host.Run(0.1f);
        Assert.True(ui.clearPage.activeSelf);

        // Each Meet with the pond in between moves the monster off the rock, so the next Meet is a
        // new contact: first rock_falldown, then rock_move after ActRockApear, then no change
        // without another ActRockApear.
        Meet(monster.gameObject, roll);
        Assert.True(roll.anim.IsPlaying("anim.rock_falldown"));
        Meet(monster.gameObject, pond.transform);
        roll.ActRockApear();
        Meet(monster.gameObject, roll);
        Assert.True(roll.anim.IsPlaying("anim.rock_move"));
        roll.anim.Play("none");
        Meet(monster.gameObject, pond.transform);
        Meet(monster.gameObject, roll);
        Assert.True(roll.anim.IsPlaying("none"));

        ui.clearPage.SetActive(false);
        // MonsterKill sets clip 22 at once and clears the stage within 1.5 seconds.
        roll.MonsterKill();
        Assert.Equal(22, Clip(monster));
        Host.Run(1.5f);
        Assert.True(ui.clearPage.activeSelf);
    }

    [Fact]
    public void RainAndThunder()
    {
        var monster = Monster();
        monster.moveSpeed = 10;
        monster.movepostition[0].transform.position = new Vector3(-2, 0);
        monster.movepostition[1].transform.position = new Vector3(2, 0);
        var cloud = Make<CloudManager>(10, true);
        // The cloud's actObject matches the item's object name, umbrellaStand.
        cloud.monster = monster.gameObject;
        cloud.actObject = "umbrellaStand";
        var item = Make<ItemAct>(20, true, "umbrellaStand");
        var rain = Make<Rain>();
        rain.gameObject.AddComponent<Renderer>();
        rain.offsetSpeed = 1;
        var dry = Make<CloudManager>(30);
        Host.Frame();
        // WalkInRain on a cloud that was never made rainy fails the stage with clip 15.
        dry.WalkInRain();
        Assert.Equal(15, Clip(monster));
        Assert.True(ui.failedPage.activeSelf);
        Tap(cloud);
        Assert.True(cloud.anim.IsPlaying("crowd.touch"));
        // ChangeToRany shows darkCroud and rain and turns off the matching item's Collider.
        cloud.ChangeToRany();
        Assert.True(cloud.darkCroud.activeSelf && cloud.rain.activeSelf);
        Assert.False(item.GetComponent<Collider>().enabled);
        // After ChangeToThunder, a tap plays thunderOn, and thunder follows within 1.5 seconds.
        cloud.ChangeToThunder();
        Tap(cloud);
        Assert.True(cloud.anim.IsPlaying("crowd.thunderOn"));
        Host.Run(1.5f);
        Assert.True(cloud.anim.IsPlaying("crowd.thunder"));

        // The rainy cloud gives clip 3 and the umbrella; posNum reads 1 at 0.3 seconds and 0 at
        // 0.7, between the points 4 apart at speed 10.
        cloud.WalkInRain();
        Assert.Equal(3, Clip(monster));
        Assert.True(cloud.umb.activeSelf);
        Host.Run(0.3f);
        Assert.Equal(1, monster.posNum);
        Host.Run(0.4f);
        Assert.Equal(0, monster.posNum);
        // With offsetSpeed 1 and about 2.2 seconds of Run since the rain was made, the texture's y
        // offset is past 2.
        Assert.True(rain.GetComponent<Renderer>().material.GetTextureOffset("_MainTex").y > 2);
    }

    [Fact]
    public void BankSafeOpensOnTheSecretCode()
    {
        var bank = Make<BankManager>(0, true);
        bank.correct = new bool[4];
        var secret = Make<SecretNum>();
        Host.Frame();
        Tap(bank);
        Assert.True(bank.secretPage.activeSelf && bank.block.activeSelf);
        // Each InputNumber(i + 1) is paired with CollectingNumber(i), and the open button stays
        // hidden until all four pairs are in.
        for (int i = 0; i < 4; i++)
        {
            Assert.False(bank.openBtn.activeSelf);
            bank.InputNumber(i + 1);
            secret.CollectingNumber(i);
        }
        // A fifth digit, 9, leaves the display reading 1234.
        bank.InputNumber(9);
        Assert.Equal("1234", string.Concat(bank.sNum.Take(5).Select(t => t.text)));
        Assert.True(bank.openBtn.activeSelf);
        bank.OpenTheDoor();
        Assert.True(bank.openDoor.activeSelf && bank.paper.activeSelf);

        // In a new scene, one digit and one collected number are not enough, and OpenTheDoor
        // leaves openDoor hidden.
        NewScene(1);
        bank = Make<BankManager>();
        bank.correct = new bool[4];
        Host.Frame();
        bank.InputNumber(1);
        Make<SecretNum>().CollectingNumber(1);
        bank.OpenTheDoor();
        Assert.False(bank.openDoor.activeSelf);
    }

    [Fact]
    public void PyramidOpensPastItsMaxLevel()
    {
        var pyramid = Make<PramidManager>();
        // With maxLevel 2, two signs leave the pyramid closed; the third opens it and all three
        // psign objects are shown.
        pyramid.maxLevel = 2;
        Host.Frame();
        pyramid.LightSign1();
        pyramid.LightSign2();
        Assert.False(pyramid.anim.IsPlaying("anim.pramidopen"));
        pyramid.LightSign3();
        Assert.True(pyramid.anim.IsPlaying("anim.pramidopen"));
        Assert.True(pyramid.psign.Take(3).All(s => s.activeSelf));
    }

    [Fact]
    public void DevilAndTheDeathNote()
    {
        var monster = Monster(20);
        var note = Make<DeathNote>();
        note.pos.transform.position = new Vector3(3, 0);
        var devils = Make<DevilManager>();
        devils.speed = 10;
        devils.pos1.transform.position = new Vector3(-5, 0);
        Host.Frame();
        // Of the three text calls, only the text from BigdaddyTextOn is still shown afterwards.
        note.MonTextOn();
        note.BigdaddyTextOn();
        note.JockerTextOn();
        Assert.Equal((false, true, false), (note.textAnim.activeSelf, note.textAnim2.activeSelf, note.textAnim3.activeSelf));
        // With move on, the devils walk within a second and reach gotohell by 2.1 seconds.
        note.move = true;
        Host.Run(1);
        Assert.True(note.devilsAnim.IsPlaying("anim.devil.walk"));
        Host.Run(1.1f);
        Assert.True(note.devilsAnim.IsPlaying("anim.devil.gotohell"));
        // DevilGoToHell gives clip 17 and a clear; Ghost1Apear gives clip 12 by 0.5 seconds and
        // fails between 3.4 and 3.5 seconds after it.
        note.DevilGoToHell();
        Assert.Equal(17, Clip(monster));
        Assert.True(ui.clearPage.activeSelf);
        note.Ghost1Apear();
        Host.Run(0.5f);
        Assert.Equal(12, Clip(monster));
        Host.Run(2.9f);
        Assert.False(ui.failedPage.activeSelf);
        Host.Run(0.1f);
        Assert.True(ui.failedPage.activeSelf);

        // The devil appears, walks after DevilGoToMon, and idles at pos1 -5 within a second at
        // speed 10.
        devils.DevilStartMove();
        Assert.True(devils.devil.activeSelf && devils.anim.IsPlaying("anim.devil.apear"));
        devils.DevilGoToMon();
        Host.Frame();
        Assert.True(devils.anim.IsPlaying("anim.devil.walk"));
        Host.Run(1);
        Assert.True(devils.anim.IsPlaying("anim.devil.idle"));
        Assert.Equal(new Vector3(-5, 0), devils.devil.transform.position);
    }

    /// <summary>
    /// Builds a solid BoyManager with an Animation, so its clips can be read through Plays.
    /// </summary>
    BoyManager Boy(int type, float x)
    {
        var boy = Make<BoyManager>(x, true);
        boy.gameObject.AddComponent<Animation>();
        boy.type = type;
        return boy;
    }

    static bool Plays(Component boy, string clip) => boy.GetComponent<Animation>().IsPlaying(clip);

    [Fact]
    public void BoyPointsCallsAndStamps()
    {
        var monster = Monster(20);
        var trans = Make<TransManager>();
        var grandma = Make<GrandmaManager>(name: "Grandma");
        // Boys of types 1 to 4 sit 2 units apart, so each Tap presses one of them.
        var boys = new[] { Boy(1, 0), Boy(2, 2), Boy(3, 4), Boy(4, 6) };
        boys[2].mpos.position = new Vector3(5, 0);
        Host.Frame();
        // Type 1 plays funny until IndicateOn; after that, a tap plays indicate on the boy and on
        // the Grandma.
        Tap(boys[0]);
        Assert.True(Plays(boys[0], "boy.funny"));
        boys[0].IndicateOn();
        Tap(boys[0]);
        Assert.True(Plays(boys[0], "boy.indicate") && grandma.anim.IsPlaying("grandma.indicate"));
        // Type 2 starts the monster moving between 0.9 and 1 second after the tap.
        Tap(boys[1]);
        Host.Run(0.9f);
        Assert.False(monster.move);
        Host.Run(0.1f);
        Assert.True(monster.move);
        monster.move = false;
        // Type 3 plays funny until readyToBoy is set; after that, it stamps within a second,
        // giving clip 19 and a clear.
        Tap(boys[2]);
        Assert.True(Plays(boys[2], "boy.funny"));
        trans.readyToBoy = true;
        Tap(boys[2]);
        Host.Run(1);
        Assert.True(Plays(boys[2], "boy.stamp") && ui.clearPage.activeSelf);
        Assert.Equal(19, Clip(monster));
        // Type 4 plays fun; TakeAwayBanana puts the banana under store and sets posNum 1.
        Tap(boys[3]);
        Assert.True(Plays(boys[3], "boy.fun"));
        boys[3].TakeAwayBanana();
        Assert.Same(boys[3].store, boys[3].banana.transform.parent);
        Assert.Equal(1, monster.posNum);
    }

    [Fact]
    public void BeggarGivesTheGiftAfterEnoughCoins()
    {
        var beggar = Make<BeggerManager>();
        // With giveNum 2, two TakeGift calls play takegift and keep collTag shown; the third plays
        // givegift and hides it.
        beggar.giveNum = 2;
        beggar.collTag.SetActive(true);
        beggar.TakeGift();
        beggar.TakeGift();
        Assert.True(beggar.anim.IsPlaying("anim.takegift") && beggar.collTag.activeSelf);
        beggar.TakeGift();
        Assert.True(beggar.anim.IsPlaying("anim.givegift"));
        Assert.False(beggar.collTag.activeSelf);
    }

    [Fact]
    public void MoleGivesGiftsInTurn()
    {
        var mole = Make<MoleManager>();
        // store gets a parent; each DispearObj2 and UnParentObj round shows the next obj2 entry
        // under that parent, so obj2[2] stays hidden after two rounds.
        mole.store.parent = new GameObject("shelf").transform;
        mole.MoleGiveGift();
        Assert.True(mole.anim.IsPlaying("anim.mole_give"));
        for (int i = 0; i < 2; i++)
        {
            mole.DispearObj2();
            mole.UnParentObj();
            Assert.True(mole.obj2[i].activeSelf);
            Assert.Same(mole.store.parent, mole.obj2[i].transform.parent);
        }
        Assert.False(mole.obj2[2].activeSelf);
    }

    [Fact]
    public void NinjasAppearInTurnAndTheLastClears()
    {
        var first = Make<NinjaApear>();
        var last = Make<NinjaApear>();
        // The first NinjaAct hides its ninja and shows nextNinja; the lastNinja one clears the
        // stage and swaps nextMonster for nextMonster1.
        first.nextNinja = last.gameObject;
        last.lastNinja = true;
        last.nextMonster.SetActive(true);
        Host.Frame();
        first.NinjaAct();
        Assert.True(last.gameObject.activeSelf && !first.gameObject.activeSelf);
        last.NinjaAct();
        Assert.True(ui.clearPage.activeSelf && last.nextMonster1.activeSelf && !last.nextMonster.activeSelf);
    }

    [Fact]
    public void PondAppleBearAndWizard()
    {
        var monster = Monster();
        var pond = Make<PondManager>();
        var applePond = Make<ApplenPond>(5, true);
        var bear = Make<BearManager>();
        applePond.bearAnim = bear.gameObject.AddComponent<Animation>();
        Host.Frame();
        // With aniNumber 12, MonAct gives clip 9 and then 15 with a failure; AppleAct gives 15 at
        // aniNumber 0, and 14, the apple and a clear at 13.
        monster.aniNumber = 12;
        pond.MonAct();
        Assert.Equal(9, Clip(monster));
        pond.MonAct();
        Assert.Equal(15, Clip(monster));
        Assert.True(ui.failedPage.activeSelf);
        monster.aniNumber = 0;
        pond.AppleAct();
        Assert.Equal(15, Clip(monster));
        monster.aniNumber = 13;
        pond.AppleAct();
        Assert.Equal(14, Clip(monster));
        Assert.True(pond.apple.activeSelf && ui.clearPage.activeSelf);

        // After BearAct plays towizard, the stick and the wizard appear between 3.4 and 3.5
        // seconds later.
        Tap(applePond);
        Assert.True(applePond.apple.activeSelf);
        applePond.BearAct();
        Assert.True(applePond.bearAnim.IsPlaying("bear.towizard"));
        Host.Run(3.4f);
        Assert.False(applePond.stick.activeSelf);
        Host.Run(0.1f);
        Assert.True(applePond.stick.activeSelf && applePond.wizardAnim.IsPlaying("wizard.apear"));
    }

    [Fact]
    public void MetalWeightsFallHarderAfterBothTexts()
    {
        var monster = Monster();
        var metal = Make<MetalManager>();
        Host.Frame();
        // After only ChangeText, the fall plays metalfalls with clip 23 and no clear; after
        // ChangeText2 as well, it plays metalfalls2 with clip 19 and a clear.
        metal.ChangeText();
        metal.FallDownMetals();
        Assert.True(metal.anim.IsPlaying("anim.metalfalls"));
        Assert.Equal(23, Clip(monster));
        Assert.False(ui.clearPage.activeSelf);
        metal.ChangeText2();
        metal.FallDownMetals();
        Assert.True(metal.anim.IsPlaying("anim.metalfalls2") && ui.clearPage.activeSelf);
        Assert.Equal(19, Clip(monster));
    }

    [Fact]
    public void PotGrowsAFlowerAndTheButterflyFliesOut()
    {
        var pot = Make<Pot>();
        pot.actObject = "water";
        var item = Make<ItemAct>(20, true, "water");
        var fly = Make<ButterFly>();
        fly.flyEndPosition.transform.position = new Vector3(1, 0);
        fly.flyToOut.transform.position = new Vector3(3, 0);
        Host.Frame();
        // CreatLeaf shows the leaf and turns off the Collider of the item whose name is the pot's
        // actObject.
        pot.CreatLeaf();
        Assert.True(pot.leaf.activeSelf);
        Assert.False(item.GetComponent<Collider>().enabled);
        // CreatFlower swaps the leaf for the flower and shows the butterfly; by 0.7 seconds
        // flyEndPosition is flyToOut, which the butterfly reaches by 2.7.
        pot.CreatFlower();
        Assert.True(!pot.leaf.activeSelf && pot.flower.activeSelf && pot.butterFly.activeSelf);
        Host.Run(0.7f);
        Assert.Same(fly.flyToOut, fly.flyEndPosition);
        Host.Run(2);
        Assert.Equal(new Vector3(3, 0), fly.transform.position);
    }

    [Fact]
    public void DoorsBoxesAndCupboardsOpenAndCloseOnceTheItemIsTaken()
    {
        var item = Make<ItemAct>(30, true, "rod");
        // The item's Collider starts off; opening the door turns it on, and closing turns it off
        // again.
        item.GetComponent<Collider>().enabled = false;
        var door = Make<OpennClose>(0, true);
        door.actObject = "rod";
        door.itemIxist = door.itemUsed = true;
        var cupboard = Make<OpenCloseManager>(5, true);
        cupboard.star = null;
        var box = Make<OpenBox>(10, true);
        box.star.SetActive(true);
        var coll = Make<CollOn>(15, true);
        Host.Frame();
        // Two taps open the door and show items; a tap once items are hidden closes it, and
        // ItemChange makes items refer to items2.
        Tap(door);
        Tap(door);
        Assert.True(door.o_doorOpen.activeSelf && door.items.activeSelf && item.GetComponent<Collider>().enabled);
        door.items.SetActive(false);
        Tap(door);
        Assert.False(door.o_doorOpen.activeSelf || item.GetComponent<Collider>().enabled);
        door.ItemChange();
        Assert.Same(door.items2, door.items);

        // The cupboard, with no star, opens on two taps and closes once its items are hidden.
        Tap(cupboard);
        Tap(cupboard);
        Assert.True(cupboard.openImage.activeSelf && cupboard.items.activeSelf);
        cupboard.items.SetActive(false);
        Tap(cupboard);
        Assert.False(cupboard.openImage.activeSelf);

        // After OpenTheBox, a tap shows openBox and item; with the star hidden, the next tap
        // closes it, and tapping CollOn shows collTag.
        box.OpenTheBox();
        Tap(box);
        Assert.True(box.openBox.activeSelf && box.item.activeSelf);
        box.star.SetActive(false);
        Tap(box);
        Assert.False(box.openBox.activeSelf);
        Tap(coll);
        Assert.True(coll.collTag.activeSelf);
    }

    [Fact]
    public void TreeHouseJointsTakeTheBalls()
    {
        var tree = Make<TreeHouseManager>();
        // rjointObj gets a BoxCollider so that R_Touch_False and R_Touch_Active have a Collider to
        // turn off and on.
        tree.rjointObj.AddComponent<BoxCollider>();
        tree.store.parent = new GameObject("shelf").transform;
        var left = Make<MetalBall>(10, true);
        var right = Make<MetalBall>(15, true);
        right.type = 1;
        var joint = Make<RJointEvent>();
        Host.Frame();
        // Tapping the type 0 and type 1 balls shows the left and right joints.
        Tap(left);
        Tap(right);
        Assert.True(tree.ljointObj.activeSelf && tree.rjointObj.activeSelf);
        joint.R_Touch_False();
        Assert.False(tree.rjointObj.GetComponent<Collider>().enabled);
        joint.R_Touch_Active();
        Assert.True(tree.rjointObj.GetComponent<Collider>().enabled);
        joint.UnPatent_Obj();
        Assert.Same(tree.store.parent, tree.rjointObj.transform.parent);
        // Each AddObjIn adds one to objIn.
        joint.AddObjIn();
        joint.AddObjIn();
        Assert.Equal(2, tree.objIn);
    }

    [Fact]
    public void LightBallsTurnOffTheLight()
    {
        var jolta = Make<JoltaManager>();
        jolta.ballExist = true;
        var ball = Make<Balls>(0, true);
        var monBall = Make<Balls>(5, true);
        monBall.monOn = true;
        Host.Frame();
        // A plain ball clears ballExist, plays jolla.none and stays active; a monOn ball shows mon
        // and deactivates itself.
        Tap(ball);
        Assert.False(jolta.ballExist);
        Assert.True(jolta.lightAanim.IsPlaying("anim.jolla.none") && ball.gameObject.activeSelf);
        Tap(monBall);
        Assert.True(monBall.mon.activeSelf && !monBall.gameObject.activeSelf);
    }

    [Fact]
    public void DraggingMovesTheItemWithThePointer()
    {
        Make<ItemController>();
        var item = Make<MoveObject>(3, true);
        Host.Frame();
        // The item keeps its offset from the pointer and moves by the drag's 2,1, from 3,0 to 5,1,
        // rather than to 5.2,1.1.
        Host.Press(new Vector3(3.2f, 0.1f));
        Host.Drag(new Vector3(5.2f, 1.1f));
        Assert.Equal(new Vector3(5, 1), item.transform.position);
    }

    [Fact]
    public void BabyMonsterFailsTheStageAndWalksToItsGoal()
    {
        var baby = Make<BabyMonManager>();
        baby.moveSpeed = 10;
        baby.moveposition.transform.position = new Vector3(1, 0);
        var babySound = Make<BabyMonSound>();
        babySound.snd1 = 4;
        // The first frame alone fails the stage and spawns monParticle; the baby is still at 0
        // after 0.1 seconds yet reaches its goal 1 away by 0.4, so it waits before walking.
        Host.Frame();
        Assert.True(ui.failedPage.activeSelf);
        Assert.NotNull(GameObject.Find("monParticle(Clone)"));
        Host.Run(0.1f);
        Assert.Equal(new Vector3(0, 0), baby.transform.position);
        Host.Run(0.3f);
        Assert.True(baby.anim.IsPlaying("babymon.idle"));
        Assert.Equal(new Vector3(1, 0), baby.transform.position);
        // PlayMonApear plays sounds[4], picked by snd1, as a one-shot on the SoundManager's
        // AudioSource and runs the camera clip.
        babySound.PlayMonApear();
        Assert.Same(sound.sounds[4], sound.GetComponent<AudioSource>().oneShot);
        Assert.True(ui.cameraAnim.IsPlaying("anim.camera"));
    }

    [Fact]
    public void MonsterTurnsIntoAPainting()
    {
        var monster = Monster();
        var izel = Make<IzelManager>(name: "izel");
        Host.Frame();
        // MonChangeToPaint, reached by message, shows izel's paintMon and deactivates the monster.
        monster.gameObject.SendMessage("MonChangeToPaint");
        Assert.True(izel.paintMon.activeSelf);
        Assert.False(monster.gameObject.activeSelf);
    }

    [Fact]
    public void CameraPlaysAndShakesWithTheHerd()
    {
        var plant = Make<PlantMon>();
        var traffic = Make<CarTrafficManager>();
        // With manybuffOn, the driver's tap starts camerashake between 0.6 and 0.7 seconds; it
        // still plays at 10.4, and cameraidle replaces it by 10.5.
        traffic.manybuffOn = true;
        var driver = Make<BuffmanManager>(0, true);
        Host.Frame();
        plant.ExplosionBombs();
        Assert.True(ui.cameraAnim.IsPlaying("anim.camera"));
        Tap(driver);
        Host.Run(0.6f);
        Assert.False(ui.cameraAnim.IsPlaying("anim.camerashake"));
        Host.Run(0.1f);
        Assert.True(ui.cameraAnim.IsPlaying("anim.camerashake"));
        Host.Run(9.7f);
        Assert.True(ui.cameraAnim.IsPlaying("anim.camerashake"));
        Host.Run(0.1f);
        Assert.True(ui.cameraAnim.IsPlaying("anim.cameraidle"));
    }
}
