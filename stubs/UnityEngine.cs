// A plain stand-in for the Unity engine: only the members that the scripts, example and tests use.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        /// <summary>
        /// Each component gets its own GameObject and Transform here, whereas in Unity the
        /// components on one object share them.
        /// </summary>
        public GameObject gameObject { get; } = new GameObject();
        public Transform transform { get; } = new Transform();
        /// <summary>
        /// This calls only this component's method, while Unity sends the message to every
        /// component on the GameObject.
        /// </summary>
        public void SendMessage(string name) =>
            GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }
    public class MonoBehaviour : Component { }
    public class GameObject { public bool activeSelf = true; public void SetActive(bool value) => activeSelf = value; }
    public class Transform { public Transform parent; public Vector3 localPosition; public Quaternion localRotation = Quaternion.identity; }
    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 zero => default;
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) =>
            new Vector3 { x = Mathf.Lerp(a.x, b.x, t), y = Mathf.Lerp(a.y, b.y, t), z = Mathf.Lerp(a.z, b.z, t) };
        public static float Distance(Vector3 a, Vector3 b) => new System.Numerics.Vector3(a.x - b.x, a.y - b.y, a.z - b.z).Length();
    }
    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1 };
        /// <summary>
        /// Unlike Unity's Quaternion.Lerp, the result is not normalized.
        /// </summary>
        public static Quaternion Lerp(Quaternion a, Quaternion b, float t) =>
            new Quaternion { x = Mathf.Lerp(a.x, b.x, t), y = Mathf.Lerp(a.y, b.y, t), z = Mathf.Lerp(a.z, b.z, t), w = Mathf.Lerp(a.w, b.w, t) };
    }
    public static class Mathf { public static float Lerp(float a, float b, float t) => a + (b - a) * System.Math.Clamp(t, 0f, 1f); }
    public static class Time { public static float fixedDeltaTime = 0.02f; }
    public static class Random { public static float Range(float low, float high) => low + System.Random.Shared.NextSingle() * (high - low); }
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new();
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
    }
    public class Sprite { }
    public class AudioClip { }
    public class AudioSource
    {
        public float volume = 1, pitch = 1;
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void PlayOneShot(AudioClip clip, float volume) => isPlaying = true;
    }
    public class CanvasGroup : Component { public float alpha = 1; }
    public class HideInInspector : System.Attribute { }
    namespace UI { public class Image { public Sprite sprite; } }
}
