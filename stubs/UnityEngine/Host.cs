// A plain stand-in for the Unity player's loop: the host builds scenes through BuildScene, feeds
// Input and calls Frame; scripts get Awake, Start and Update as in Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        // Builds the named scene's objects; set by the host. Scenes lists them by build index.
        public static Action<string> BuildScene;
        public static string[] Scenes = new string[0];
        public static string scene;
        public static List<GameObject> objects = new List<GameObject>();
        internal static List<GameObject> destroying = new List<GameObject>();
        internal static string loading;
        static bool building;

        // An object kept out of the scene, to be instantiated.
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            objects.Remove(prefab);
            return prefab;
        }

        // Drops every object but those kept on load, builds the scene, then wakes it.
        public static void LoadScene(string name)
        {
            foreach (var o in objects.Where(o => !o.keep)) o.destroyed = true;
            objects.RemoveAll(o => !o.keep);
            scene = name;
            building = true;
            BuildScene(name);
            building = false;
            Wake();
        }

        public static void Frame(float seconds)
        {
            Time.unscaledDeltaTime = seconds;
            Time.deltaTime = seconds * Time.timeScale;
            Time.realtimeSinceStartup += seconds;
            Flush();
            List<MonoBehaviour> starting;
            while ((starting = Scripts().Where(m => !m.started).ToList()).Count > 0)
                foreach (var m in starting)
                {
                    m.started = true;
                    m.Call("Start", new object[0]);
                }
            foreach (var m in Scripts())
                if (m.gameObject.activeInHierarchy) m.Call("Update", new object[0]);
            Flush();
            if (loading != null)
            {
                var name = loading;
                loading = null;
                LoadScene(name);
            }
        }

        internal static GameObject Clone(GameObject original, Transform parent)
        {
            var clone = new GameObject(original.name) { activeSelf = original.activeSelf };
            clone.transform.localPosition = original.transform.localPosition;
            clone.transform.localEulerAngles = original.transform.localEulerAngles;
            clone.transform.parent = parent;
            foreach (var c in original.components.Where(c => !(c is Transform))) c.CopyTo(clone);
            foreach (var child in original.transform.children.ToList()) Clone(child.gameObject, clone.transform);
            return clone;
        }

        // Awake for each script of an active object in the scene that has not had it.
        internal static void Wake()
        {
            if (building) return;
            foreach (var m in ActiveScripts().Where(m => !m.awoken).ToList())
            {
                m.awoken = true;
                m.Call("Awake", new object[0]);
            }
        }

        static IEnumerable<MonoBehaviour> ActiveScripts() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>();

        static List<MonoBehaviour> Scripts() => ActiveScripts().Where(m => m.awoken).ToList();

        static void Flush()
        {
            foreach (var o in destroying.ToList()) Remove(o);
            destroying.Clear();
        }

        static void Remove(GameObject o)
        {
            o.destroyed = true;
            objects.Remove(o);
            foreach (var child in o.transform.children) Remove(child.gameObject);
        }
    }
}
