// Stand-in for the Unity engine: the host's part, which runs frames, sends the scripts' messages, finds trigger
// overlaps, takes a click or a button press, and loads the levels that the game's start registers.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameLength = 0.02f;
        public static List<GameObject> Objects = new List<GameObject>();
        public static Action[] Levels;
        public static List<string> Drawn = new List<string>();
        public static List<string> Sounds = new List<string>();
        public static bool Quit;
        internal static string Pressed;
        internal static bool _constructing;
        internal static List<KeyValuePair<GameObject, float>> Destroys = new List<KeyValuePair<GameObject, float>>();
        private static HashSet<Tuple<Collider, Collider>> _touching = new HashSet<Tuple<Collider, Collider>>();

        public static void Frame()
        {
            // Each frame lasts a fixed 0.02 seconds times timeScale, unlike Unity, where deltaTime
            // follows the real frame time.
            Time.deltaTime = FrameLength * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour._awoken)
                {
                    behaviour._awoken = true;
                    // Awake is sent at the start of the next frame, unlike Unity, which calls it
                    // as the component is added.
                    Send(behaviour, "Awake", null);
                }
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.enabled && !behaviour._started)
                {
                    behaviour._started = true;
                    Send(behaviour, "Start", null);
                }
            }
            // Trigger checks run once per frame, before Update, rather than on Unity's fixed
            // physics step.
            Triggers();
            Send("Update");
            Send("LateUpdate");
            // As in Unity, OnGUI runs once for each event of the frame: layout, a pressed button's mouse-up, repaint.
            foreach (EventType type in new[] { EventType.Layout, EventType.MouseUp, EventType.Repaint })
            {
                if (type != EventType.MouseUp || Pressed != null)
                {
                    Event.current.type = type;
                    Drawn.Clear();
                    Send("OnGUI");
                }
            }
            Objects.RemoveAll(o => Destroys.Exists(d => d.Key == o && d.Value <= Time.time));
            Destroys.RemoveAll(d => d.Value <= Time.time);
            if (Application._pendingLevel >= 0)
            {
                Objects.Clear();
                Destroys.Clear();
                _touching.Clear();
                Application.loadedLevel = Application._pendingLevel;
                Application._pendingLevel = -1;
                Levels[Application.loadedLevel]();
            }
        }

        // Moves the mouse to the screen point for a frame, then holds the left button down for one frame.
        public static void Click(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Frame();
            Input._down = true;
            Frame();
            Input._down = false;
        }

        // The next button drawn with this text or texture name answers true, once, in the next frame.
        public static void Press(string name)
        {
            Pressed = name;
            Frame();
            Pressed = null;
        }

        private static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject o in Objects.ToArray())
            {
                foreach (Component c in o.components)
                {
                    if (c is MonoBehaviour)
                    {
                        behaviours.Add((MonoBehaviour)c);
                    }
                }
            }
            return behaviours;
        }

        private static void Send(string message)
        {
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.enabled && behaviour._started)
                {
                    Send(behaviour, message, null);
                }
            }
        }

        private static void Send(MonoBehaviour behaviour, string message, Collider other)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new object[] { other });
            }
        }

        // Colliders are boxes of the object's scale around its position; each pair that begins to overlap gets OnTriggerEnter.
        private static void Triggers()
        {
            List<Collider> colliders = new List<Collider>();
            foreach (GameObject o in Objects)
            {
                Collider collider = o.GetComponent<Collider>();
                if (collider != null)
                {
                    colliders.Add(collider);
                }
            }
            HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Transform a = colliders[i].transform, b = colliders[j].transform;
                    // Any two overlapping colliders get OnTriggerEnter with no trigger flag or
                    // Rigidbody needed, unlike Unity.
                    if (Math.Abs(a.position.x - b.position.x) * 2 < a.localScale.x + b.localScale.x && Math.Abs(a.position.y - b.position.y) * 2 < a.localScale.y + b.localScale.y)
                    {
                        touching.Add(Tuple.Create(colliders[i], colliders[j]));
                    }
                }
            }
            foreach (Tuple<Collider, Collider> pair in touching)
            {
                if (!_touching.Contains(pair))
                {
                    Enter(pair.Item1, pair.Item2);
                    Enter(pair.Item2, pair.Item1);
                }
            }
            _touching = touching;
        }

        private static void Enter(Collider collider, Collider other)
        {
            foreach (Component c in collider.gameObject.components.ToArray())
            {
                if (c is MonoBehaviour)
                {
                    Send((MonoBehaviour)c, "OnTriggerEnter", other);
                }
            }
        }
    }
}
