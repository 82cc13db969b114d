// A plain stand-in for the Unity engine, which does not run here: only what the scripts call, and
// what the example needs to make objects, run frames and load levels.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    // The objects of the loaded level, and those kept across loads.
    public static List<GameObject> all = new List<GameObject>();
    public string name;
    public bool activeSelf = true;
    public bool keepOnLoad;
    public List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        all.Add(this);
    }

    public void SetActive(bool value)
    {
        activeSelf = value;
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component
    {
        return components.Find(component => component is T) as T;
    }
}

public class Component
{
    public GameObject gameObject;
    public bool started;

    public T GetComponent<T>() where T : Component
    {
        return gameObject.GetComponent<T>();
    }
}

public class MonoBehaviour : Component
{
    public static void DontDestroyOnLoad(GameObject target)
    {
        target.keepOnLoad = true;
    }
}

public class AudioClip
{
    public string name;
}

public class AudioSource : Component
{
    // Stands in for the audio device.
    public void PlayOneShot(AudioClip clip, float volumeScale)
    {
        Console.WriteLine("Sound: " + clip.name);
    }
}

public static class Time
{
    public static float deltaTime;
}

public static class Application
{
    public static Dictionary<string, Action> levelsInBuild = new Dictionary<string, Action>();

    public static void LoadLevel(string name)
    {
        if (!levelsInBuild.ContainsKey(name))
        {
            Console.WriteLine("Level " + name + " is not in the build");
            return;
        }
        GameObject.all.RemoveAll(o => !o.keepOnLoad);
        levelsInBuild[name]();
    }

    // The engine's frame: each script's Start once before its first Update, on active objects.
    public static void RunFrame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        foreach (GameObject o in new List<GameObject>(GameObject.all))
            foreach (Component component in o.components)
                if (o.activeSelf)
                {
                    if (!component.started)
                    {
                        component.started = true;
                        Call(component, "Start");
                    }
                    Call(component, "Update");
                }
    }

    static void Call(Component component, string method)
    {
        MethodInfo m = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (m != null)
            m.Invoke(component, null);
    }
}
