// A stand-in for the Unity engine: only what the game calls, with no physics and no drawing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 zero => new();
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
    public static Vector3 operator *(float f, Vector3 a) => a * f;
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion { public static Quaternion identity => new(); }

public class Object
{
    public string name;
    static List<GameObject> made = new();
    public static T Instantiate<T>(T original) where T : Object
    {
        GameObject copy = (original as GameObject).Copy();
        made.Add(copy);
        return copy as T;
    }
    /// <summary>
    /// This stub removes the object at once and ignores t, unlike Unity, which destroys it after
    /// the current frame or after t seconds.
    /// </summary>
    public static void Destroy(Object obj, float t = 0f) => made.Remove(obj as GameObject);
    /// <summary>
    /// This stub searches only objects made by Instantiate, unlike Unity, which searches every
    /// active object in the scene.
    /// </summary>
    public static GameObject[] FindGameObjectsWithTag(string tag) => made.Where(g => g.activeSelf && g.tag == tag).ToArray();
}

public class GameObject : Object
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    List<Component> components = new();
    internal GameObject Copy()
    {
        GameObject copy = (GameObject)MemberwiseClone();
        copy.transform = transform.Copy();
        copy.components = components.Select(c => c.Copy(copy)).ToList();
        return copy;
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string tag) => this.tag == tag;
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component c in components)
        {
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(c, value == null ? null : new[] { value });
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    internal Component Copy(GameObject owner)
    {
        Component copy = (Component)MemberwiseClone();
        copy.gameObject = owner;
        return copy;
    }
}

public class MonoBehaviour : Component { }

public class Transform
{
    public Vector3 position, eulerAngles;
    public void Rotate(Vector3 angles) => eulerAngles = eulerAngles + angles;
    /// <summary>
    /// This stub ignores the rotation, unlike Unity, which sets it as well.
    /// </summary>
    public void SetPositionAndRotation(Vector3 position, Quaternion rotation) => this.position = position;
    internal Transform Copy() => (Transform)MemberwiseClone();
}

public class Rigidbody : Component
{
    public Vector3 velocity, angularVelocity;
    /// <summary>
    /// This stub changes the velocity at once as if the mass were 1, unlike Unity, which divides by
    /// the mass and applies the force in the next physics step.
    /// </summary>
    public void AddForce(Vector3 force) => velocity = velocity + force * Time.deltaTime;
}

public class Collider : Component { }
public class MeshCollider : Collider { public Mesh sharedMesh; }
public class MeshFilter : Component { public Mesh mesh; }
public class Renderer : Component { public Material material; }
public class Material : Object { }
public class AudioClip : Object { }

public class Mesh : Object
{
    public Vector3[] vertices;
    public int[] triangles;
    /// <summary>
    /// This stub's body is empty, unlike Unity, which computes the vertex normals.
    /// </summary>
    public void RecalculateNormals() { }
}

public class AudioSource : Component { public void PlayOneShot(AudioClip clip) => Console.WriteLine("Sound: " + clip.name); }

public static class Time { public static float time, deltaTime = 0.02f, timeScale = 1f; }

public static class Screen { public static int width = 1080; }

public static class Mathf
{
    public const float PI = MathF.PI;
    public static float Abs(float f) => MathF.Abs(f);
    public static float Sin(float f) => MathF.Sin(f);
}

public static class Random
{
    static System.Random random = new();
    public static int Range(int min, int max) => random.Next(min, max);
    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}

public static class PlayerPrefs
{
    static Dictionary<string, int> saved = new();
    public static bool HasKey(string key) => saved.ContainsKey(key);
    public static int GetInt(string key, int defaultValue = 0) => saved.GetValueOrDefault(key, defaultValue);
    public static void SetInt(string key, int value) => saved[key] = value;
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public class LocalUser { public bool authenticated; }

public static class Social { public static LocalUser localUser = new(); }
