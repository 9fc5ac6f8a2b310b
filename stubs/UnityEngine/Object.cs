// Stand-in for the Unity engine: objects, components, scripts and the transform hierarchy.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aGone = ReferenceEquals(a, null) || a.destroyed;
            bool bGone = ReferenceEquals(b, null) || b.destroyed;
            return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();

        // Destroyed at the end of the frame.
        public static void Destroy(GameObject obj)
        {
            // Only whole GameObjects can be queued here, with no delay argument, unlike Unity's
            // Destroy, which takes any Object and an optional delay.
            Engine.destroyQueue.Add(obj);
        }

        public static void DestroyImmediate(GameObject obj)
        {
            Engine.Remove(obj);
        }

        public static void DontDestroyOnLoad(GameObject obj)
        {
            obj.kept = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Component
        {
            return Engine.Active<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform.gameObject = this;
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // Only the flag changes: Unity also sends OnEnable or OnDisable, which this stub does
            // not.
            active = value;
        }

        // As in the engine, the new script's Awake runs at once.
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Engine.Send(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        // The object's own components first, then those of all its children.
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            // Inactive children are searched too, unlike Unity, whose default call skips
            // components on inactive objects.
            List<T> found = gameObject.components.OfType<T>().ToList();
            foreach (Transform child in transform.children)
            {
                found.AddRange(child.GetComponentsInChildren<T>());
            }
            return found.ToArray();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;
        private Vector3 worldPosition;

        /// <summary>
        /// Setting the rotation moves and turns no children, unlike Unity, where children turn with
        /// their parent.
        /// </summary>
        public Quaternion rotation { get; set; } = new Quaternion(0, 0, 0, 1);

        // The position in the world; the children move along with it.
        public Vector3 position
        {
            get => worldPosition;
            set
            {
                Vector3 shift = value - worldPosition;
                worldPosition = value;
                foreach (Transform child in children)
                {
                    child.position += shift;
                }
            }
        }

        // The world position stays when the parent changes.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform FindChild(string name)
        {
            return children.FirstOrDefault(c => c.gameObject.name == name);
        }

        // Turns forward (0, 0, 1) towards the target.
        public void LookAt(Vector3 target)
        {
            Vector3 d = target - worldPosition;
            double yaw = Math.Atan2(d.x, d.z) * 180 / Math.PI;
            double pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI;
            rotation = Quaternion.Euler((float)pitch, (float)yaw, 0);
        }
    }
}
