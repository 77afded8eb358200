// Stand-in for the Unity engine, which is a host program and is not rebuilt here. It holds only
// the members that src/ and the start (example/Scene.cs) call, so that the scripts build and run
// from a terminal. The speaker is standard output.
using System;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Set by Destroy, so that a destroyed object can be seen.
        /// </summary>
        public bool destroyed;

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
        }

        /// <summary>
        /// There is one scene, so nothing is ever unloaded.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class GameObject : Object
    {
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine(clip.name);
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>
        /// Draws from min to max, max excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}

namespace UnityEngine.UI
{
    public class Slider
    {
        public float value;
    }

    public class Image
    {
        public Sprite sprite;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI
    {
        public string text;
    }
}
