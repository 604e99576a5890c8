// Plays the host's part that Unity's scenes play in the game: builds the objects of two scenes in
// code with the game's own classes, then runs them through the stand-in engine.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Adds a new GameObject with a T on it at (x, 0); the GameObject constructor puts it into
    /// SceneManager's object list, so it belongs to whatever scene is current.
    /// </summary>
    static T Make<T>(string name, float x = 0) where T : Component, new()
    {
        var component = new GameObject(name).AddComponent<T>();
        component.transform.position = new Vector3(x, 0);
        return component;
    }

    /// <summary>
    /// An inactive object is left out of the frame loop, Find and taps until SetActive(true), and
    /// its activeSelf is what the prints read as a page being shown.
    /// </summary>
    static GameObject Hidden(string name)
    {
        var hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }

    // What every scene holds: the UI manager with its pages and the sound manager.
    static UImanager Common(int sceneNumber)
    {
        var ui = Make<UImanager>("UImanager");
        ui.sceneNumber = sceneNumber;
        ui.coinText = Make<Text>("coin");
        ui.clearPage = Hidden("clearPage");
        var sound = Make<SoundManager>("SoundManager");
        sound.gameObject.AddComponent<AudioSource>();
        // Thirty clips, sound0 to sound29, so each index from 0 to 29 finds one.
        sound.sounds = Enumerable.Range(0, 30).Select(i => new AudioClip { name = "sound" + i }).ToArray();
        return ui;
    }

    static void Main()
    {
        Console.WriteLine("== Stage select ==");
        var ui = Common(100);
        Make<AdmobManager>("AdmobManager");
        var board = Make<StageCtl>("stage1");
        board.stageNumber = 1;
        board.hintButton = Hidden("hintButton");
        board.startButton = Hidden("startButton");
        // Unlike the other board objects, lockStage starts active.
        board.lockStage = new GameObject("lockStage");
        board.endImage = Hidden("endImage");
        board.clear = Hidden("clear");
        board.stageRound = Hidden("stageRound");
        board.coinAll = Make<Text>("coinAll");
        board.coastStartDp = Make<Text>("coastStart");
        board.lockanim = Make<Animation>("lock");
        // This first frame runs every Awake before any Start, so UImanager has loaded its saved
        // values from PlayerPrefs before the board's Start runs.
        Host.Frame();
        Console.WriteLine($"stage 1 open: {board.startButton.activeSelf}, unlock clip playing: {board.lockanim.IsPlaying("uianim.lock")}, coins: {board.coinAll.text}");
        Console.WriteLine("press start on stage 1");
        board.GameStart();
        // LoadScene has destroyed every object, but ui still refers to the old manager, and its
        // fields stay readable.
        Console.WriteLine($"scene {SceneManager.GetActiveScene().buildIndex} loaded, stages played: {ui.playNum}");

        Console.WriteLine("== Stage 1: the traffic lights ==");
        // The stage-1 scene is built from nothing; PlayerPrefs live in memory for the whole run,
        // so progress from the first scene carries over.
        ui = Common(1);
        // The monster at x = 10 and the car at 0 both have boxes of size 1, which overlap once
        // their centres are less than 1 apart, so the trigger fires when the car passes x = 9.
        var monster = Make<Monster1Manager>("Monster", 10);
        monster.tag = "Monster";
        monster.gameObject.AddComponent<BoxCollider>();
        monster.anim = monster.gameObject.AddComponent<Animator>();
        monster.anyObb = Hidden("food");
        Make<CarTrafficManager>("CarTrafficManager");
        var lights = new CarLight[3];
        for (int i = 0; i < 3; i++)
        {
            // The lights sit at x = -10, -12 and -14; boxes 1 wide and 2 apart never overlap, so
            // each tap hits only its own light.
            lights[i] = Make<CarLight>("light" + i, -10 - 2 * i);
            lights[i].lightnum = i;
            lights[i].lightImage = new[] { new Sprite { name = "green" }, new Sprite { name = "yellow" }, new Sprite { name = "red" } };
            lights[i].gameObject.AddComponent<SpriteRenderer>();
            lights[i].gameObject.AddComponent<BoxCollider>();
        }
        var car = Make<CarManager>("car");
        car.gameObject.AddComponent<BoxCollider>();
        car.goal = new GameObject("goal");
        car.goal.transform.position = new Vector3(20, 0);
        car.moveSpeed = 5;
        car.pos = car.transform;
        car.clashParticle = Hidden("clash");
        Host.Frame();
        foreach (var light in lights)
        {
            Host.Press(light.transform.position);
            Console.WriteLine($"tap {light.gameObject.name}: {light.GetComponent<SpriteRenderer>().sprite.name}");
        }
        Console.WriteLine($"the car drives: {CarTrafficManager.instance.drive}");
        float seconds = 0;
        // Stops when the clear page shows or after 10 s of frames, which is 500 steps of 0.02 s.
        while (!ui.clearPage.activeSelf && seconds < 10)
        {
            Host.Frame();
            seconds += Host.Step;
        }
        Console.WriteLine($"the car reached the monster after {seconds:0.00} s at x = {car.transform.position.x:0.00}");
        Console.WriteLine($"monster clip: {monster.anim.GetInteger("monanim")}, clear page shown: {ui.clearPage.activeSelf}, sceneData: {ui.sceneData}");
    }
}
