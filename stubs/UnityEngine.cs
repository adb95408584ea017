// A plain stand-in for Unity, which can't be had here: only what the scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class SerializeField : Attribute {}

    public enum KeyCode { E, Escape }

    public record struct Vector3(float x, float y, float z);

    public record struct Quaternion(float x, float y, float z, float w)
    {
        public static Quaternion Euler(float x, float y, float z){
            double r = Math.PI / 360, cx = Math.Cos(x * r), sx = Math.Sin(x * r), cy = Math.Cos(y * r), sy = Math.Sin(y * r), cz = Math.Cos(z * r), sz = Math.Sin(z * r);
            return new Quaternion((float)(sx * cy * cz + cx * sy * sz), (float)(cx * sy * cz - sx * cy * sz), (float)(cx * cy * sz - sx * sy * cz), (float)(cx * cy * cz + sx * sy * sz));
        }
    }

    public static class Mathf
    {
        public static int RoundToInt(float f) => (int)Math.Round(f);
        public static float Round(float f) => MathF.Round(f);
        public static float Abs(float f) => Math.Abs(f);
    }

    public static class Input
    {
        public static HashSet<KeyCode> keysDown;
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class Application
    {
        public static bool isPlaying = true;
        public static void Quit() => isPlaying = false;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component {}

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion rotation;
        public List<Transform> children = new List<Transform>();
        private Transform p;
        /// <summary>
        /// Null throws here and the old parent keeps this child in its list; Unity takes null to
        /// unparent.
        /// </summary>
        public Transform parent { get => p; set { p = value; value.children.Add(this); } }
        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// Adds up local positions only; Unity also applies parent rotation and scale.
        /// </summary>
        public Vector3 position => p == null ? localPosition : new Vector3(p.position.x + localPosition.x, p.position.y + localPosition.y, p.position.z + localPosition.z);
    }

    public class RectTransform : Transform {}

    public class GameObject
    {
        private static List<GameObject> all = new List<GameObject>();
        private List<Component> components = new List<Component>();
        public string tag;
        public bool activeSelf = true;
        public Transform transform { get; private set; }

        public GameObject(){
            all.Add(this);
            AddComponent<Transform>();
        }

        /// <summary>
        /// Takes the last-made object with the tag, inactive ones too; Unity returns only an active
        /// one.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => all.FindLast(g => g.tag == tag);

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new(){
            T c = new T { gameObject = this };
            if(c is Transform t){
                components.Remove(transform);
                transform = t;
            }
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}
