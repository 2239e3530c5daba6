// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// MonoBehaviour, Transform, RectTransform) and its player loop. Not Unity: there are no scenes and
// no renderer. Objects form a hierarchy with active flags; a frame of the host moves a clock on,
// runs Awake/Start/Update and resumes coroutines. Host members are in Host.cs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>The stand-in holds no native memory: what the object held is left to the garbage collector.</summary>
        public static void Destroy(Object obj) { }
    }

    public partial class GameObject : Object
    {
        bool activeSelf = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject() : this("New Game Object") { }

        public Transform transform { get; internal set; }
        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                    return found;
            }
            return default;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public partial class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 eulerAngles;

        public Transform parent { get; internal set; }
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Quaternion rotation => new Quaternion(eulerAngles);

        /// <summary>World position: the parents' offsets added up (rotation and scale play no part).</summary>
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set
            {
                Vector3 origin = parent == null ? new Vector3(0, 0, 0) : parent.position;
                localPosition = new Vector3(value.x - origin.x, value.y - origin.y, value.z - origin.z);
            }
        }

        public Transform GetChild(int index) => children[index];

        /// <summary>Adds to the Euler angles, each kept in [0, 360).</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = new Vector3(Wrap(eulerAngles.x + xAngle), Wrap(eulerAngles.y + yAngle), Wrap(eulerAngles.z + zAngle));
        }

        static float Wrap(float angle)
        {
            angle %= 360;
            return angle < 0 ? angle + 360 : angle;
        }
    }

    public partial class RectTransform : Transform
    {
        public Rect rect { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;

        /// <summary>Runs the routine to its first yield at once; frames of the host resume it.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Run(routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    /// <summary>The player loop: behaviours, coroutines and the clock.</summary>
    internal static class Engine
    {
        class Routine
        {
            public IEnumerator body;
            public double wakeAt;
            public double began;
            public bool endOfFrame;
            public int frame;
        }

        internal static double clock;
        internal static int frame;
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();

        internal static void Reset()
        {
            clock = 0;
            frame = 0;
            behaviours.Clear();
            routines.Clear();
        }

        internal static void Added(Component component)
        {
            if (component is MonoBehaviour behaviour)
            {
                behaviours.Add(behaviour);
                if (behaviour.gameObject.activeInHierarchy)
                    Awake(behaviour);
            }
        }

        internal static void Frame(float seconds)
        {
            frame++;
            clock += seconds;
            List<MonoBehaviour> live = behaviours.FindAll(b => b.gameObject.activeInHierarchy);
            foreach (MonoBehaviour behaviour in live)
            {
                if (!behaviour.awoken)
                    Awake(behaviour);
            }
            foreach (MonoBehaviour behaviour in live)
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in live)
                Call(behaviour, "Update");
            // Due waits resume in the order they fall due; of two due together, the one that began first.
            List<Routine> due = routines.FindAll(r => !r.endOfFrame && r.frame < frame && r.wakeAt <= clock + 1e-5);
            foreach (Routine routine in due.OrderBy(r => r.wakeAt).ThenBy(r => r.began))
                Step(routine);
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.endOfFrame)
                    Step(routine);
            }
        }

        internal static void Run(IEnumerator body)
        {
            Routine routine = new Routine { body = body };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            routine.frame = frame;
            routine.began = clock;
            routine.endOfFrame = routine.body.Current is WaitForEndOfFrame;
            routine.wakeAt = clock + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
        }

        static void Awake(MonoBehaviour behaviour)
        {
            behaviour.awoken = true;
            Call(behaviour, "Awake");
        }

        /// <summary>Calls the script's own message method, public or private, as the engine does.</summary>
        static void Call(MonoBehaviour behaviour, string message)
        {
            for (System.Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
                if (method == null)
                    continue;
                try
                {
                    method.Invoke(behaviour, null);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                return;
            }
        }
    }
}
