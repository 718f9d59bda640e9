// Stands in for the Unity engine: called members only.
global using Vector2 = System.Numerics.Vector2;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine;

public class SerializeField : Attribute;

public class HeaderAttribute(string header) : Attribute;

public class RequireComponent(Type type) : Attribute;

public enum ForceMode2D
{
    Force
}

public record struct Vector3Int(int x, int y, int z);

public static class Vector2Extensions
{
    extension(Vector2 vector)
    {
        public Vector2 normalized => Vector2.Normalize(vector);
    }
}

public static class Time
{
    public static float timeScale = 1;
    /// <summary>
    /// Fixed here and not scaled by timeScale, unlike Unity's per-frame, scaled value.
    /// </summary>
    public static float deltaTime => 0.02f;
}

public static class Random
{
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Application
{
    public static event Action quitting;
    public static void Quit() => quitting?.Invoke();
}

public class WaitForSecondsRealtime
{
    /// <summary>
    /// Sleeps the calling thread here; in Unity it only marks a coroutine wait.
    /// </summary>
    public WaitForSecondsRealtime(float seconds) => Thread.Sleep(TimeSpan.FromSeconds(seconds));
}

public class GameObject
{
    public readonly List<Component> components = new();
    public bool activeSelf = true;
    public readonly Transform transform;

    public GameObject(Transform parent = null)
    {
        transform = AddComponent<Transform>();
        parent?.children.Add(transform);
    }

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public void BroadcastMessage(string methodName)
    {
        foreach (var component in components)
        {
            // Finds only non-public methods, while Unity also calls public ones.
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
        }
        foreach (var child in transform.children)
        {
            child.gameObject.BroadcastMessage(methodName);
        }
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

    // The inspector's part.
    public Component Set(string field, object value)
    {
        GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this, value);
        return this;
    }
}

public class Transform : Component
{
    public readonly List<Transform> children = new();
    public Vector2 position;
    public int childCount => children.Count;
    public Transform GetChild(int index) => children[index];
}

public class Rigidbody2D : Component
{
    public Vector2 totalForce;

    public Vector2 position { get => transform.position; set => transform.position = value; }

    /// <summary>
    /// Only sums force, ignoring mode; Unity moves the body in its physics step.
    /// </summary>
    public void AddForce(Vector2 force, ForceMode2D mode) => totalForce += force;
}

public class MonoBehaviour : Component
{
    // Runs the routine through; waits block.
    public void StartCoroutine(IEnumerator routine)
    {
        while (routine.MoveNext())
        {
        }
    }
}
