// Stand-in for the Unity engine: the members that FPS and its host use.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class AddComponentMenu(string menuName) : Attribute;
public class ExecuteInEditMode : Attribute;
public class Canvas;
public record struct Vector3(float x, float y, float z);
public record struct Rect(float x, float y, float width, float height);
public class Transform { public Vector3 position; }

public class Object
{
    public bool destroyed, dontDestroyOnLoad;
    /// <summary>
    /// Only sets a flag; Unity destroys the object at once.
    /// </summary>
    public static void DestroyImmediate(Object obj) => obj.destroyed = true;
    public static void DontDestroyOnLoad(Object target) => target.dontDestroyOnLoad = true;
}

public class GameObject : Object
{
    public Transform transform = new();
    public bool activeSelf = true;
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        var component = new T { gameObject = this };
        component.SendMessage("Awake");
        return component;
    }
}

public class MonoBehaviour : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public void SendMessage(string methodName)
    {
        if (gameObject.activeSelf)
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
    }
}

public static class Time { public static float deltaTime, timeScale = 1; }
public static class Application { public static int targetFrameRate = -1; }
public static class Profiler { public static uint usedHeapSize => (uint)GC.GetTotalMemory(false); }

public static class GUI
{
    public static List<string> labels = new();
    public static Vector3 click;
    public static bool Button(Rect position, string text)
    {
        labels.Add(text);
        return new System.Drawing.RectangleF(position.x, position.y, position.width, position.height).Contains(click.x, click.y);
    }
}
