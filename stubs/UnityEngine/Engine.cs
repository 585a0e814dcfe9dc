// A plain stand-in for the Unity engine: the player's frame loop, time, input, GUI and levels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        // Set by the host: each builds a level's scene.
        public static Action[] levels;

        // Prints what the browser would open.
        public static void OpenURL(string url)
        {
            Console.WriteLine("Opens " + url);
        }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            Console.WriteLine("Loads level " + index);
            GameObject.scene.Clear();
            MonoBehaviour.coroutines.Clear();
            Object.destroyed.Clear();
            levels[index]();
            return new AsyncOperation();
        }

        // Runs one frame, called by the host.
        public static void Frame()
        {
            Time.time += Time.deltaTime;
            Input.Frame();
            foreach (var b in Behaviours().Where(b => !b.started))
            {
                b.started = true;
                if (b.Call("Start") is IEnumerator routine) b.StartCoroutine(routine);
            }

            foreach (var b in Behaviours().Where(b => b.started))
            {
                b.Call("Update");
            }

            foreach (var c in MonoBehaviour.coroutines.ToArray())
            {
                if (!(c.Current is WaitForSeconds w && Time.time < w.end) && !c.MoveNext()) MonoBehaviour.coroutines.Remove(c);
            }

            GUI.labels.Clear();
            foreach (var b in Behaviours().Where(b => b.started))
            {
                b.Call("OnGUI");
            }

            foreach (var g in Object.destroyed)
            {
                GameObject.scene.Remove(g);
                g.transform.parentTransform?.children.Remove(g.transform);
            }

            Object.destroyed.Clear();
        }

        private static MonoBehaviour[] Behaviours()
        {
            return GameObject.scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
        }
    }

    public static class Time
    {
        // Game time, never the wall clock.
        public static float time;

        public const float deltaTime = 1f / 64;
    }

    public static class Input
    {
        // Set by the host: whether and where (pixels from the bottom left) the screen is touched.
        public static bool pressed;

        public static Vector3 mousePosition;

        private static bool down, up, held;

        internal static void Frame()
        {
            down = pressed && !held;
            up = held && !pressed;
            held = pressed;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return down;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return up;
        }

        public static bool GetMouseButton(int button)
        {
            return held;
        }
    }

    public static class GUI
    {
        // The labels of the buttons drawn this frame.
        public static List<string> labels = new List<string>();

        // GUI rects count y from the top.
        public static bool Button(Rect position, string text)
        {
            labels.Add(text);
            var x = Input.mousePosition.x;
            var y = Screen.height - Input.mousePosition.y;
            return Input.GetMouseButtonUp(0) && x >= position.x && x <= position.x + position.width &&
                   y >= position.y && y <= position.y + position.height;
        }
    }

    public static class Screen
    {
        public const int width = 800;

        public const int height = 600;
    }

    public class WaitForSeconds
    {
        internal float end;

        public WaitForSeconds(float seconds)
        {
            end = Time.time + seconds;
        }
    }

    public class AsyncOperation
    {
    }
}
