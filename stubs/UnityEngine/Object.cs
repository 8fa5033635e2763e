// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour): a plain replacement written from what the game's scripts call, so they run here.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// No == operator is defined here, so a destroyed object does not compare equal to null, as it
    /// does in Unity.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>Clones a GameObject with its children and components; Awake runs on the clone at once.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be cloned: any other original leaves source null, and the next
            // line throws, whereas Unity clones a component's whole object and returns the copied
            // component. The rotation argument is ignored.
            GameObject source = original as GameObject;
            var map = new Dictionary<object, object>();
            GameObject clone = source.CloneTree(null, map);
            clone.name = source.name + "(Clone)";
            clone.transform.position = position;
            foreach (object copy in map.Values)
                if (copy is Component component)
                    Engine.Remap(component, map);
            Engine.AwakeTree(clone);
            return clone;
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        /// <summary>
        /// Only GameObjects can be destroyed: a component fails the cast, whereas Unity removes
        /// just that component.
        /// </summary>
        public static void Destroy(Object obj, float t)
        {
            if (obj != null)
                Engine.ScheduleDestroy((GameObject)obj, t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).keptOnLoad = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true, inScene, keptOnLoad;
        internal GameObject parent;
        internal readonly List<GameObject> children = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; private set; }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            transform = new Transform();
            transform.gameObject = this;
            if (inScene)
                Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy { get { return active && !destroyed && (parent == null || parent.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            // Activating runs Awake and deactivating stops coroutines, but OnEnable and OnDisable
            // are never sent, unlike Unity.
            active = value;
            if (value)
                Engine.AwakeTree(this);
            else
                Engine.StopInactiveCoroutines();
        }

        public T GetComponent<T>() where T : class
        {
            if (transform is T t)
                return t;
            foreach (Component c in components)
                if (c is T found)
                    return found;
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            if (inScene)
            {
                Engine.components.Add(c);
                if (!Engine.building && activeInHierarchy)
                    Engine.Awake(c);
            }
            return c;
        }

        /// <summary>Puts this object under a parent, keeping its world position.</summary>
        internal void SetParent(GameObject newParent)
        {
            Vector3 world = transform.position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            transform.position = world;
        }

        internal GameObject CloneTree(GameObject newParent, Dictionary<object, object> map)
        {
            var copy = new GameObject(name, true) { tag = tag, active = active };
            map[this] = copy;
            map[transform] = copy.transform;
            copy.parent = newParent;
            newParent?.children.Add(copy);
            copy.transform.localPosition = transform.localPosition;
            copy.transform.angleZ = transform.angleZ;
            foreach (Component c in components)
            {
                Component cc = c.Copy();
                cc.gameObject = copy;
                copy.components.Add(cc);
                Engine.components.Add(cc);
                map[c] = cc;
            }
            foreach (GameObject child in children)
                child.CloneTree(copy, map);
            return copy;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.objects)
                if (go.name == name && go.activeInHierarchy)
                    return go;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool awoken, started;

        public Transform transform { get { return gameObject.transform; } }

        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

        internal virtual Component Copy()
        {
            var c = (Component)MemberwiseClone();
            c.awoken = c.started = false;
            return c;
        }
    }

    /// <summary>Position in the world, kept relative to the parent so that children move with it.</summary>
    public class Transform : Component
    {
        internal Vector3 localPosition;
        internal float angleZ;

        public Vector3 position
        {
            // Only the parent's position is added: the parent's rotation and scale, which Unity
            // applies, play no part.
            get { return gameObject.parent == null ? localPosition : gameObject.parent.transform.position + localPosition; }
            set { localPosition = gameObject.parent == null ? value : value - gameObject.parent.transform.position; }
        }

        public void Translate(Vector3 translation) { position = position + translation; }

        /// <summary>
        /// Only the z angle is kept; the x and y parts of eulers are ignored, whereas Unity rotates
        /// about all three axes.
        /// </summary>
        public void Rotate(Vector3 eulers) { angleZ = (angleZ + eulers.z) % 360f; }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeField : System.Attribute { }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double wakeTime;
        internal int frame;
        internal bool done;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
