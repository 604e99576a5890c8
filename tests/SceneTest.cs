using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in holds one scene for the whole run, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a fresh stage scene (UImanager and SoundManager) and cleared saved data.
public abstract class SceneTest
{
    protected UImanager ui;
    protected SoundManager sound;

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        NewScene(1);
    }

    protected void NewScene(int sceneNumber)
    {
        SceneManager.LoadScene(sceneNumber + 1);
        ui = Make<UImanager>();
        ui.sceneNumber = sceneNumber;
        sound = Make<SoundManager>();
        sound.gameObject.AddComponent<AudioSource>();
    }

    // An object with its component, whose public object fields hold fresh objects as a scene's
    // would: a GameObject hidden until a script shows it, a component on an object of its own.
    protected static T Make<T>(float x = 0, bool solid = false, string name = null) where T : Component, new()
    {
        var component = new GameObject(name ?? typeof(T).Name).AddComponent<T>();
        component.transform.position = new Vector3(x, 0);
        if (solid) component.gameObject.AddComponent<BoxCollider>();
        foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            var type = field.FieldType.GetElementType() ?? field.FieldType;
            if (!typeof(UnityEngine.Object).IsAssignableFrom(type)) continue;
            var values = Array.CreateInstance(type, field.FieldType.IsArray ? 30 : 1);
            for (int i = 0; i < values.Length; i++) values.SetValue(Fresh(type, field.FieldType.IsArray ? field.Name + i : field.Name), i);
            field.SetValue(component, field.FieldType.IsArray ? values : values.GetValue(0));
        }
        return component;
    }

    static object Fresh(Type type, string name)
    {
        if (type == typeof(GameObject))
        {
            var hidden = new GameObject(name);
            hidden.SetActive(false);
            return hidden;
        }
        if (type == typeof(Transform)) return new GameObject(name).transform;
        if (typeof(Component).IsAssignableFrom(type))
            return typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(new GameObject(name), null);
        return Activator.CreateInstance(type);
    }

    // The monster of a stage, tagged and with a Collider, as CarManager and the others meet it.
    protected static Monster1Manager Monster(float x = 0)
    {
        var monster = Make<Monster1Manager>(x, true);
        monster.tag = "Monster";
        monster.anyObb.AddComponent<SpriteRenderer>();
        return monster;
    }

    protected static int Clip(Monster1Manager monster) => monster.anim.GetInteger("monanim");

    protected static GameObject Body(string tag, float x)
    {
        var body = new GameObject(tag) { tag = tag };
        body.transform.position = new Vector3(x, 0);
        body.AddComponent<BoxCollider>();
        return body;
    }

    // Moves an object onto another and runs a frame, so their Colliders meet.
    protected static void Meet(GameObject mover, Component target)
    {
        mover.transform.position = target.transform.position;
        Host.Frame();
    }

    protected static void Tap(Component target) => Host.Press(target.transform.position);

    protected static string Output(Action act)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { act(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }
}
