// Stands in for the Unity engine: objects, components and the messages Unity sends them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T FindObjectOfType<T>() where T : Object {
            return GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
        }

        public static void DontDestroyOnLoad(Object target) {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.kept = true;
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Objects leave this list only in SceneManager.LoadScene, since this stub has no
        /// Object.Destroy, which Unity has.
        /// </summary>
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool kept, destroyed;

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name = "GameObject") {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            scene.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        public bool activeInHierarchy {
            get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component, new() {
            T component = new T { gameObject = this };
            if (component is Transform t) {
                t.parentTransform = transform.parentTransform;
                t.children = transform.children;
                t.localPosition = transform.localPosition;
                t.children.ForEach(c => c.parentTransform = t);
                if (t.parentTransform != null) t.parentTransform.children[transform.GetSiblingIndex()] = t;
                components.Remove(transform);
                transform = t;
            }
            components.Add(component);
            if (activeInHierarchy) component.Activate();
            return component;
        }

        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value) {
            Change(() => activeSelf = value);
        }

        /// <summary>Runs a change of the hierarchy and sends Awake and OnEnable to what it activated.</summary>
        internal void Change(Action change) {
            var tree = transform.GetComponentsInChildren<Transform>(true).Select(t => t.gameObject).ToList();
            var before = tree.Select(g => g.activeInHierarchy).ToList();
            change();
            for (int i = 0; i < tree.Count; i++) {
                if (before[i]) {
                    if (!tree[i].activeInHierarchy) {
                        // Unity sends OnDisable to behaviours that go inactive, but this stub only
                        // stops their coroutines.
                        foreach (MonoBehaviour b in tree[i].components.OfType<MonoBehaviour>()) b.StopAllCoroutines();
                    }
                    continue;
                }
                foreach (Component c in tree[i].components.ToList()) {
                    if (!tree[i].activeInHierarchy) break;
                    c.Activate();
                }
            }
        }
    }

    public class Component : Object
    {
        bool awake;

        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) {
            var found = new List<T>();
            if (includeInactive || gameObject.activeInHierarchy) found.AddRange(gameObject.components.OfType<T>());
            foreach (Transform child in transform.children) found.AddRange(child.GetComponentsInChildren<T>(includeInactive));
            return found.ToArray();
        }

        internal void Activate() {
            if (!awake) { awake = true; Send("Awake"); }
            if (!(this is Behaviour b) || b.enabled) Send("OnEnable");
        }

        internal object Send(string message) {
            for (Type type = GetType(); type != typeof(Component); type = type.BaseType) {
                MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null) return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
            return null;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: unlike Unity, changing it sends no OnEnable or OnDisable, though
        /// Engine.RunFrames still skips disabled behaviours.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine) {
            return Engine.Step(this, routine);
        }

        public Coroutine StartCoroutine(string methodName) {
            return StartCoroutine((IEnumerator)Send(methodName));
        }

        public void StopCoroutine(string methodName) {
            coroutines.RemoveAll(c => c.routine.GetType().Name.StartsWith("<" + methodName + ">"));
        }

        public void StopAllCoroutines() {
            coroutines.Clear();
        }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localEulerAngles;

        public Transform parent { get { return parentTransform; } }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) {
            return children[index];
        }

        public int GetSiblingIndex() {
            return parentTransform == null ? GameObject.scene.Where(g => g.transform.parentTransform == null).ToList().IndexOf(gameObject) : parentTransform.children.IndexOf(this);
        }

        public void SetParent(Transform p) {
            Vector3 world = position;
            gameObject.Change(() => {
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = p;
                if (p != null) p.children.Add(this);
            });
            position = world;
        }

        public Vector3 position {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        /// <summary>
        /// Only adds this transform's position, and the position setter likewise only subtracts the
        /// parent's position. Unity also applies rotation and scale, so results match Unity only
        /// under parents that are neither turned nor scaled.
        /// </summary>
        public Vector3 TransformPoint(Vector3 point) {
            return position + point;
        }

        /// <summary>Turns the transform to face the target: yaw about y, then pitch, in degrees.</summary>
        public void LookAt(Transform target) {
            Vector3 d = target.position - position;
            float yaw = (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI);
            float pitch = (float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI);
            localEulerAngles = new Vector3(pitch, yaw, 0);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }
}
