// Stand-in for the Unity engine's renderer, material, texture, audio, camera and Application.
// Not Unity's code; nothing is drawn or played: the values are kept for the game to read.
using System;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        Material instance;

        public bool enabled = true;

        public Material material
        {
            get => instance ??= new Material();
            set => instance = value;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class Camera : Behaviour
    {
    }

    public static class Application
    {
        // There is no browser here: the address is printed.
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }
}

namespace UnityEngine.UI
{
    internal class Namespace
    {
    }
}

namespace UnityEngine.SocialPlatforms
{
    internal class Namespace
    {
    }
}
