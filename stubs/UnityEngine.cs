// A plain stand-in for the Unity engine: what esferin.cs calls, and a frame loop.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z);

/// <summary>
/// Unity's Color is a four-float struct; here it is a four-name enum.
/// </summary>
public enum Color { white, red, green, blue }

public class Transform
{
    public Transform parent;
    public Vector3 eulerAngles;
    /// <summary>
    /// Unity rotates locally and keeps eulerAngles within 0–360; this just adds components, leaving
    /// negatives.
    /// </summary>
    public void Rotate(Vector3 v) => eulerAngles = new(eulerAngles.x + v.x, eulerAngles.y + v.y, eulerAngles.z + v.z);
}

public class Material
{
    public Dictionary<string, Color> colors = new();
    public void SetColor(string name, Color value) => colors[name] = value;
}

public class Light { public Color color; }

public enum RuntimePlatform { LinuxPlayer, Android }

public static class Application { public static RuntimePlatform platform; }

public static class Time { public static float deltaTime; }

public static class Input
{
    public static Vector3 acceleration;
    public static Dictionary<string, float> axes = new();
    public static float GetAxis(string name) => axes.GetValueOrDefault(name);
}

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public record WaitForSeconds(float seconds);

public class MonoBehaviour
{
    public Transform transform = new();
    bool started;
    float time;
    List<(float until, IEnumerator routine)> waiting = new();

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext() && routine.Current is WaitForSeconds wait) waiting.Add((time + wait.seconds, routine));
    }

    public void RunFrame(float time)
    {
        Time.deltaTime = time - this.time;
        this.time = time;
        if (!started) { started = true; Call("Start"); }
        Call("Update");
        foreach (var w in waiting.FindAll(w => w.until <= time))
        {
            waiting.Remove(w);
            StartCoroutine(w.routine);
        }
    }

    void Call(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
}
