// A plain stand-in for the Unity engine: the scene objects and components that the game's
// scripts use, run by Host. It is not Unity and draws nothing.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Copies objects by a memberwise clone and calls script methods by reflection, with Host
    /// running the frames.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        internal virtual bool alive => !destroyed;

        // False once destroyed, as Unity's objects compare to null.
        public static implicit operator bool(Object o) => o != null && o.alive;

        public static GameObject Instantiate(GameObject original)
        {
            var clone = Host.Clone(original, null);
            clone.name = original.name + "(Clone)";
            Host.Wake();
            return clone;
        }

        // Takes effect at the end of the frame.
        public static void Destroy(Object obj)
        {
            // Only a GameObject is queued here, so a component passed in stays, unlike Unity,
            // which removes that component.
            if (obj is GameObject go) Host.destroying.Add(go);
        }

        /// <summary>
        /// A component passed in throws InvalidCastException here, unlike Unity, which keeps the
        /// component's whole object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).keep = true;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        internal override bool alive => gameObject;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            if (copy is MonoBehaviour m) m.awoken = m.started = false;
            owner.components.Add(copy);
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public static void print(object message) => System.Console.Error.WriteLine(message);

        // Calls a script's method by name, as Unity calls Awake, Start, Update and messages.
        internal bool Call(string method, object[] args)
        {
            var m = GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            return m != null;
        }
    }

    public class StateMachineBehaviour : Object
    {
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool keep;
        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            Host.Wake();
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            Host.Wake();
            return c;
        }

        // The active object of that name in the scene, or null.
        public static GameObject Find(string name) => Host.objects.Find(o => o.name == name && o.activeInHierarchy);

        // Calls the method on each script of this object that has it; an error where none has.
        public void SendMessage(string methodName, object value = null)
        {
            var args = value == null ? new object[0] : new[] { value };
            bool found = false;
            foreach (var m in components.OfType<MonoBehaviour>().ToList())
                found |= m.Call(methodName, args);
            // A message that nothing receives throws here, unlike Unity, which logs an error and
            // goes on.
            if (!found)
                throw new System.MissingMethodException($"{name} has no {methodName}");
        }
    }

    // Positions turn about z only, as in this 2D game.
    public class Transform : Component
    {
        Transform _parent;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localEulerAngles;

        public Transform parent
        {
            get => _parent;
            set
            {
                _parent?.children.Remove(this);
                _parent = value;
                value?.children.Add(this);
            }
        }

        public Vector3 eulerAngles => parent == null ? localEulerAngles : parent.eulerAngles + localEulerAngles;

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + Turn(localPosition, parent.eulerAngles.z);
            set => localPosition = parent == null ? value : Turn(value - parent.position, -parent.eulerAngles.z);
        }

        public void Rotate(Vector3 eulers) => localEulerAngles = localEulerAngles + eulers;

        static Vector3 Turn(Vector3 v, float degrees)
        {
            double a = degrees * System.Math.PI / 180, c = System.Math.Cos(a), s = System.Math.Sin(a);
            return new Vector3((float)(v.x * c - v.y * s), (float)(v.x * s + v.y * c), v.z);
        }
    }
}
