// Stand-in for the Unity engine: the host loop, which is not Unity's API. The host (a test or the
// example) registers levels, builds objects, sets Input and Screen, and runs fixed frames of 0.02 s.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        public const float frameTime = 0.02f;
        public static int frames;
        /// <summary>The level's objects, in creation order.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(string name, Action build)> levels = new List<(string, Action)>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static int? next;
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        public static float time { get { return frames * frameTime; } }

        /// <summary>Empties the level, the registered levels and the input, and sets time to 0.</summary>
        public static void Reset()
        {
            Clear();
            levels.Clear();
            Input.axes.Clear();
            frames = 0;
            next = null;
        }

        public static void AddLevel(string name, Action build)
        {
            levels.Add((name, build));
        }

        public static void Load(int index)
        {
            Clear();
            Application.loadedLevel = index;
            levels[index].build();
        }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / frameTime); n > 0; n--)
            {
                Step();
            }
        }

        public static void Step()
        {
            frames++;
            foreach (var behaviour in Behaviours(false))
            {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            foreach (var behaviour in Behaviours(true))
            {
                behaviour.Send("FixedUpdate");
            }
            Triggers();
            foreach (var behaviour in Behaviours(true))
            {
                behaviour.Send("Update");
            }
            foreach (var routine in routines.ToList())
            {
                if (routine.at <= time + 0.0001f && !routine.owner.gameObject.destroyed)
                {
                    routine.Resume();
                }
            }
            objects.RemoveAll(o => o.destroyed);
            routines.RemoveAll(r => r.owner.gameObject.destroyed);
            touching.RemoveWhere(pair => pair.Item1.gameObject.destroyed || pair.Item2.gameObject.destroyed);
            Input.down.Clear();
            if (next is int index)
            {
                next = null;
                Load(index);
            }
        }

        static void Clear()
        {
            objects.Clear();
            routines.Clear();
            touching.Clear();
        }

        static List<MonoBehaviour> Behaviours(bool started)
        {
            return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.started == started).ToList();
        }

        /// <summary>Pairs that start to overlap get Enter, pairs still overlapping Stay, pairs that part Exit.</summary>
        static void Triggers()
        {
            var colliders = objects.SelectMany(o => o.components).OfType<Collider2D>().ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    if (colliders[i].Overlaps(colliders[j]))
                    {
                        now.Add((colliders[i], colliders[j]));
                    }
                }
            }
            foreach (var pair in now)
            {
                Trigger(pair, touching.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
            }
            foreach (var pair in touching.Where(pair => !now.Contains(pair)))
            {
                Trigger(pair, "OnTriggerExit2D");
            }
            touching = now;
        }

        static void Trigger((Collider2D a, Collider2D b) pair, string message)
        {
            foreach (var behaviour in pair.a.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Send(message, pair.b);
            }
            foreach (var behaviour in pair.b.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Send(message, pair.a);
            }
        }
    }

    class Routine
    {
        internal MonoBehaviour owner;
        internal string name;
        internal IEnumerator routine;
        internal float at;

        /// <summary>Runs to the next yield and waits from now for the seconds it names.</summary>
        internal void Resume()
        {
            Host.routines.Remove(this);
            if (routine != null && routine.MoveNext())
            {
                at = Host.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
                Host.routines.Add(this);
            }
        }
    }
}
