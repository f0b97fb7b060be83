// Stand-in for the Unity engine (not the engine): the host's side of it. It holds the loaded
// scene's objects, runs the frame loop and the coroutines, and hands scene loads to the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        private class Routine
        {
            public IEnumerator steps;
            public int frame;
            public float time;
        }

        public static readonly List<GameObject> objects = new List<GameObject>();
        public static string sceneName;
        public static string[] scenesInBuild;
        public static Action<string> buildScene;
        public static bool quitRequested;

        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
        internal static string pendingScene;
        private static readonly List<Routine> routines = new List<Routine>();

        // Unloads the current scene and has the host build the named one.
        public static void LoadScene(string name)
        {
            objects.Clear();
            routines.Clear();
            operations.Clear();
            keysDown.Clear();
            pendingScene = null;
            sceneName = name;
            buildScene(name);
        }

        // The key reads as pressed down during the next frame.
        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
        }

        // One frame: Start once, then Update, on each active object's behaviours; then the loads in
        // progress and the coroutines; a scene asked for is loaded at the end.
        public static void RunFrame()
        {
            Time.frameCount++;
            MonoBehaviour[] behaviours = objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.gameObject.activeSelf))
            {
                Send(behaviour, "Update");
            }
            foreach (AsyncOperation operation in operations.ToArray())
            {
                operation.Advance();
            }
            foreach (Routine routine in routines.ToArray().Where(r => Time.frameCount > r.frame && Time.time >= r.time))
            {
                Resume(routine);
            }
            keysDown.Clear();
            if (pendingScene != null)
            {
                LoadScene(pendingScene);
            }
        }

        // Calls a message such as Start or Update, public or not, if the behaviour has it.
        private static void Send(Component component, string message)
        {
            MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, null);
        }

        internal static void StartCoroutine(IEnumerator steps)
        {
            Routine routine = new Routine { steps = steps };
            routines.Add(routine);
            Resume(routine);
        }

        // Runs the coroutine to its next yield: null waits a frame, WaitForSeconds game time.
        private static void Resume(Routine routine)
        {
            if (!routine.steps.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            routine.frame = Time.frameCount;
            routine.time = Time.time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0f);
        }
    }
}
