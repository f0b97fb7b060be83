// Stand-in for the Unity engine (not the engine): time, input, log, application and the plain
// components that src/ uses, with only the members that it calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Fixed in this stub, so Time.time is exactly frames × 0.02 (50 frames make 1 second);
        /// Unity's deltaTime varies from frame to frame.
        /// </summary>
        public static float deltaTime => 0.02f;
        public static int frameCount { get; internal set; }
        public static float time => frameCount * deltaTime;
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keysDown.Contains(key);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum RuntimePlatform
    {
        WindowsPlayer,
        WindowsEditor,
        LinuxPlayer
    }

    public static class Application
    {
        /// <summary>
        /// Settable in this stub so a test can choose a platform; in Unity it is read-only.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

        public static void Quit()
        {
            // Only sets a flag that the example's loop reads; Unity ends the player.
            Engine.quitRequested = true;
        }

        public static void LoadLevel(int index)
        {
            Engine.pendingScene = Engine.scenesInBuild[index];
        }
    }

    public static class Mathf
    {
        public static float Clamp01(float value)
        {
            return Math.Clamp(value, 0f, 1f);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // A scene load in the background: progress rises a quarter a frame up to 0.9, and the next
    // frame it is done and the scene is loaded.
    public class AsyncOperation
    {
        internal string scene;

        public bool isDone { get; private set; }
        public float progress { get; private set; }

        internal void Advance()
        {
            if (progress < 0.9f)
            {
                progress = Math.Min(0.9f, progress + 0.25f);
                return;
            }
            progress = 1f;
            isDone = true;
            Engine.operations.Remove(this);
            Engine.pendingScene = scene;
        }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class Animator : Component
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    public class TouchScreenKeyboard
    {
    }
}
