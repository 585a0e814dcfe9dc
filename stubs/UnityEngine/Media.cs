// A plain stand-in for the Unity engine: nothing is drawn or heard; sounds and animations print what would play.
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;

        public Material material = new Material();
    }

    public class Material
    {
        public Texture mainTexture;

        public Color color = Color.white;
    }

    public class Texture : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public float volume = 1;

        public void Play()
        {
            Console.WriteLine($"{name} plays {clip.name} at volume {volume:0.00}");
        }
    }

    public class Animation : Component
    {
        public void Play(string animation)
        {
            Console.WriteLine($"{name} plays animation {animation}");
        }
    }
}
