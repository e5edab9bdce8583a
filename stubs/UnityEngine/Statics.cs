// Stand-in for the Unity engine: input, screen, levels, log, random numbers and waits. Input and Screen
// are set by the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        /// <summary>Buttons pressed in this frame; Host clears them at the frame's end.</summary>
        public static readonly HashSet<string> down = new HashSet<string>();

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out var value) ? value : 0;
        }

        public static bool GetButtonDown(string buttonName)
        {
            return down.Contains(buttonName);
        }
    }

    public static class Screen
    {
        public static int width = 640;
        public static int height = 1136;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static void LoadLevel(int index)
        {
            Host.next = index;
        }

        public static void LoadLevel(string name)
        {
            Host.next = Host.levels.FindIndex(level => level.name == name);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>Both ends can come out.</summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * random.Next(16777217) / 16777216f;
        }

        /// <summary>max never comes out.</summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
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
}
