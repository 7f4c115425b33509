// Stand-in for the Unity engine: what the scripts call, and Engine, which plays the scene's frames.
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
}

public struct Quaternion
{
    public static Quaternion identity;
}

public class Transform
{
    public Vector3 position;
}

public class GameObject
{
    public Transform transform = new();
    public bool activeSelf = true;
    internal float destroyTime = float.MaxValue;

    public GameObject() => Engine.objects.Add(this);

    public void SetActive(bool value) => activeSelf = value;
}

public class MonoBehaviour
{
    public Transform transform = new();
    internal bool started;

    public MonoBehaviour() => Engine.behaviours.Add(this);

    /// <summary>
    /// Unity clones original and applies rotation; this stub ignores both and gives a new empty
    /// GameObject set only at position.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
        new() { transform = { position = position } };

    public static void Destroy(GameObject obj, float t) => obj.destroyTime = Time.time + t;
}

public class AudioSource
{
    public bool isPlaying;
    public void Play() => isPlaying = true;
}

public static class Time
{
    public static float time;
}

public static class Random
{
    public static float Range(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min);
}

// Each key goes to its own file at once, as Unity writes them when the game quits.
public static class PlayerPrefs
{
    public static void SetInt(string key, int value) => File.WriteAllText(key + ".pref", value.ToString());
    public static int GetInt(string key) => File.Exists(key + ".pref") ? int.Parse(File.ReadAllText(key + ".pref")) : 0;

    public static void Save()
    {
    }
}

public static class Engine
{
    public static List<GameObject> objects = new();
    public static List<MonoBehaviour> behaviours = new();

    // Plays a frame the given seconds after the last, as Unity does.
    public static void Play(float seconds)
    {
        Time.time += seconds;
        objects.RemoveAll(obj => obj.destroyTime <= Time.time);
        foreach (MonoBehaviour behaviour in behaviours.FindAll(behaviour => !behaviour.started))
        {
            behaviour.started = true;
            Call(behaviour, "Start");
        }
        foreach (MonoBehaviour behaviour in behaviours)
        {
            Call(behaviour, "Update");
        }
    }

    public static void UnloadScene()
    {
        objects.Clear();
        behaviours.ForEach(behaviour => Call(behaviour, "OnDestroy"));
        behaviours.Clear();
    }

    /// <summary>
    /// Only non-public instance methods are found, so a public Start or Update never runs here,
    /// though Unity calls them at any access.
    /// </summary>
    static void Call(MonoBehaviour behaviour, string method) =>
        behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(behaviour, null);
}
