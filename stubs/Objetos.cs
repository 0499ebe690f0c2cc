// Stand-in for the Unity engine (not Unity): objects, components and the transform hierarchy,
// with only the members the game's scripts call. Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destruido;

        static bool Vivo(Object o) => !ReferenceEquals(o, null) && !o.destruido;

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool an = !Vivo(a), bn = !Vivo(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => Vivo(o);
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj) => Engine.Destruir(obj, 0);
        public static void Destroy(Object obj, float t) => Engine.Destruir(obj, t);
        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go != null) go.transform.Raiz().gameObject.persistente = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            // Only GameObjects can be copied in this stub: passing a component throws
            // InvalidCastException, while Unity clones the component's whole object and returns
            // the copied component.
            GameObject o = (GameObject)(Object)original;
            return (T)(Object)Engine.Clonar(o, o.transform.position, o.transform.rotation);
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => (T)(Object)Engine.Clonar((GameObject)(Object)original, position, rotation);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool activo = true;
        internal bool persistente;
        internal readonly List<Component> componentes = new List<Component>();
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            componentes.Add(transform);
            Engine.objetos.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => activo;
        public bool active => activeInHierarchy;
        public bool activeInHierarchy => activo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool valor)
        {
            activo = valor;
            if (activeInHierarchy) Engine.Despertar(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            Engine.Agregar(this, c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in componentes) if (c is T t && !c.destruido) return t;
            return null;
        }

        public T[] GetComponents<T>() where T : class
        {
            List<T> l = new List<T>();
            foreach (Component c in componentes) if (c is T t && !c.destruido) l.Add(t);
            return l.ToArray();
        }

        public T GetComponentInChildren<T>() where T : class
        {
            T t = GetComponent<T>();
            if (t != null) return t;
            foreach (Transform h in transform.hijos)
            {
                t = h.gameObject.GetComponentInChildren<T>();
                if (t != null) return t;
            }
            return null;
        }

        public T GetComponentInParent<T>() where T : class
        {
            for (Transform p = transform; p != null; p = p.parent)
            {
                T t = p.gameObject.GetComponent<T>();
                if (t != null) return t;
            }
            return null;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject g in Engine.objetos)
                if (!g.destruido && g.name == name && g.activeInHierarchy) return g;
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            // A tag that no object uses gives null in this stub, whereas Unity throws when the tag
            // is not defined in its tag list.
            foreach (GameObject g in Engine.objetos)
                if (!g.destruido && g.tag == tag && g.activeInHierarchy) return g;
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> l = new List<GameObject>();
            foreach (GameObject g in Engine.objetos)
                if (!g.destruido && g.tag == tag && g.activeInHierarchy) l.Add(g);
            return l.ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() where T : class => gameObject.GetComponentInChildren<T>();
        public T GetComponentInParent<T>() where T : class => gameObject.GetComponentInParent<T>();

        // Called when the component is put on an object (also on a copy).
        internal virtual void AlAgregar() { }
        // Copy for Instantiate: stand-in components copy all their state.
        internal virtual Component Copia() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool despierto, iniciado;

        public void InvokeRepeating(string methodName, float time, float repeatRate)
            => Engine.invocaciones.Add(new Engine.Invocacion { script = this, metodo = methodName, siguiente = Time.time + time, intervalo = repeatRate });
        public void CancelInvoke(string methodName) => Engine.invocaciones.RemoveAll(i => i.script == this && i.metodo == methodName);

        // Unity copies serialized (public) fields; the rest keep their initial values.
        internal override Component Copia()
        {
            MonoBehaviour c = (MonoBehaviour)Activator.CreateInstance(GetType());
            for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly) f.SetValue(c, f.GetValue(this));
            c.enabled = enabled;
            return c;
        }
    }

    /// <summary>
    /// Position and scale follow the parent (rotation is kept per object); setting the parent keeps
    /// the world position and scale.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;
        internal readonly List<Transform> hijos = new List<Transform>();
        Transform padre;

        public Vector3 position
        {
            // The parent's rotation plays no part here, unlike Unity, where a child's world
            // position also turns with the parent's rotation.
            get => padre == null ? localPosition : padre.position + Vector3.Scale(padre.lossyScale, localPosition);
            set => localPosition = padre == null ? value : Dividir(value - padre.position, padre.lossyScale);
        }

        public Vector3 lossyScale => padre == null ? localScale : Vector3.Scale(padre.lossyScale, localScale);

        public Transform parent
        {
            get => padre;
            set
            {
                Vector3 pos = position, escala = lossyScale;
                padre?.hijos.Remove(this);
                padre = value;
                padre?.hijos.Add(this);
                position = pos;
                localScale = padre == null ? escala : Dividir(escala, padre.lossyScale);
                if (gameObject.activeInHierarchy) Engine.Despertar(gameObject);
            }
        }

        static Vector3 Dividir(Vector3 a, Vector3 b)
            => new Vector3(a.x / (b.x == 0 ? 1 : b.x), a.y / (b.y == 0 ? 1 : b.y), a.z / (b.z == 0 ? 1 : b.z));

        internal void Adjuntar(Transform p) { padre = p; p.hijos.Add(this); }

        internal Transform Raiz() => padre == null ? this : padre.Raiz();

        public Transform Find(string n)
        {
            // Matches direct children by exact name only; Unity also accepts a slash-separated
            // path to reach deeper children.
            foreach (Transform h in hijos) if (h.gameObject.name == n && !h.destruido) return h;
            return null;
        }

        public IEnumerator GetEnumerator() => new List<Transform>(hijos).GetEnumerator();

        public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            if (d.sqrMagnitude > 0) rotation = Quaternion.LookRotation(d);
        }
    }
}
