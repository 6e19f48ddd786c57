// Stand-ins for the player's and the device's parts: time, screen, input, scene loading, the movie
// player, the browser, quality levels, the log and the device's facts. What a player would see or
// hear is printed.
using System;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static KeyCode? keyDown;

        /// <summary>A key is down for the one frame after the host pressed it; Escape is the phone's back key.</summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get; set; } = "device-1";
        public static bool supportsAccelerometer { get; set; } = true;
    }

    public static class Application
    {
        /// <summary>At the end of the frame the scene is emptied and the host builds the named one.</summary>
        public static void LoadLevel(string name)
        {
            Host.levelToLoad = name;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("[browser] opens " + url);
        }
    }

    public enum FullScreenMovieControlMode
    {
        CancelOnInput
    }

    public enum FullScreenMovieScalingMode
    {
        Fill
    }

    public static class Handheld
    {
        public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
        {
            Console.WriteLine("[movie] plays " + path);
        }
    }

    public static class QualitySettings
    {
        public static void SetQualityLevel(int index)
        {
            Console.WriteLine("[quality] level " + index);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine("[log] " + message);
        }
    }

    public enum FontStyle
    {
        Normal,
        Italic
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool playOnAwake = true;

        /// <summary>Plays on its first frame when it is enabled then, or once it is enabled later.</summary>
        private void Start()
        {
            if (this.playOnAwake)
            {
                this.Play();
            }
        }

        public void Play()
        {
            Console.WriteLine("[sound] " + this.name + " plays " + (this.clip ? this.clip.name : "nothing"));
        }

        public void Stop()
        {
            Console.WriteLine("[sound] " + this.name + " stops");
        }
    }
}
