// A plain stand-in for the Unity engine: objects, components and the scene.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal static List<GameObject> destroyed = new List<GameObject>();

        public virtual string name { get; set; }

        /// <summary>
        /// Unlike Unity, which copies the whole hierarchy with deep-copied components, this stub
        /// copies only the object's own components member by member: children are not copied,
        /// reference fields are shared, and each behaviour's started flag is copied too.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var from = ((Component) original).gameObject;
            var copy = new GameObject(from.name + "(Clone)");
            foreach (var c in from.components.Where(c => !(c is Transform)))
            {
                var k = (Component) c.MemberwiseClone();
                k.gameObject = copy;
                copy.components.Add(k);
            }

            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = from.transform.localScale;
            return copy.components.Find(c => c.GetType() == original.GetType());
        }

        public static void Destroy(Object obj)
        {
            // Only GameObjects are accepted here. Unity can also destroy a single component, but
            // in this stub a component makes the cast throw.
            destroyed.Add((GameObject) obj);
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();

        internal List<Component> components = new List<Component>();

        public string tag;

        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Unlike Unity, this reaches only public methods, passes the value even to methods without
        /// parameters, and gives no error when no component has the method.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var b in components.OfType<MonoBehaviour>())
            {
                b.Call(methodName, value);
            }
        }

        public static GameObject Find(string name)
        {
            return scene.Find(g => g.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return scene.Find(g => g.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public override string name => gameObject.name;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal static List<IEnumerator> coroutines = new List<IEnumerator>();

        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) coroutines.Add(routine);
        }

        internal object Call(string methodName, params object[] args)
        {
            return GetType().GetMethod(methodName)?.Invoke(this, args);
        }
    }

    // Plain: no parent space is applied, so local equals world.
    public class Transform : Component, IEnumerable
    {
        internal List<Transform> children = new List<Transform>();

        internal Transform parentTransform;

        public Vector3 position;

        public Quaternion rotation = System.Numerics.Quaternion.Identity;

        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 localPosition => position;

        public Quaternion localRotation => rotation;

        public Transform parent
        {
            set
            {
                parentTransform = value;
                value.children.Add(this);
            }
        }

        public void Translate(float x, float y, float z)
        {
            position = (System.Numerics.Vector3) position + TransformDirection(x, y, z);
        }

        internal System.Numerics.Vector3 TransformDirection(float x, float y, float z)
        {
            return System.Numerics.Vector3.Transform(new System.Numerics.Vector3(x, y, z), rotation);
        }

        public IEnumerator GetEnumerator()
        {
            return children.GetEnumerator();
        }
    }
}
