// Stand-in du moteur Unity, écrit pour ce projet : objets, composants et scripts.
// Seulement ce que les scripts du jeu appellent, et ce qu'un hôte doit avoir pour créer les objets.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>
        /// Destruction takes effect at once here, whereas Unity destroys the object after the
        /// current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject gameObject)
            {
                Engine.Log("destroyed " + gameObject.name);
                gameObject.Remove();
            }
            else
            {
                obj.destroyed = true;
                (obj as Component)?.gameObject.components.Remove((Component)obj);
            }
        }

        // Vrai tant que l'objet existe et n'est pas détruit.
        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public bool CompareTag(string tag) => this.tag == tag;

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            activeSelf = value;
            Engine.Log((value ? "shown " : "hidden ") + name);
            if (!value) Engine.coroutines.RemoveAll(c => ReferenceEquals(c.owner.gameObject, this));
        }

        // Le stand-in trouve aussi les objets inactifs, comme les commandes de l'hôte en ont besoin.
        public static GameObject Find(string name) => Engine.objects.LastOrDefault(o => o && o.name == name);

        public void SendMessage(string methodName, object value = null)
        {
            if (!Engine.Broadcast(this, methodName, value)) Engine.Log("no receiver for " + name + "." + methodName);
        }

        internal void Remove()
        {
            destroyed = true;
            components.ForEach(c => c.destroyed = true);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            // On an inactive object this does nothing and returns nothing; Unity logs an error
            // there, and its StartCoroutine returns a Coroutine.
            if (gameObject.activeSelf) Engine.Resume(new Engine.Coroutine { owner = this, routine = routine });
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        /// <summary>
        /// This is always world up here, because the Transform has no rotation; in Unity it follows
        /// the object's rotation.
        /// </summary>
        public Vector3 up => Vector3.up;

        public void Translate(Vector3 translation, Space relativeTo) => position = position + translation;

        public Vector3 TransformPoint(Vector3 point) => position + point;
    }
}
