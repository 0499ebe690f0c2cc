// Stand-in for the Unity engine's built-in components (not Unity): cameras as a plain top-down
// view, animation states, audio with no sound, a flat terrain (blank placeholder art), texts.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        const float Escala = 10; // pixels per world unit, looking straight down

        internal static Vector3 APantalla(Vector3 p) => new Vector3(p.x * Escala, p.z * Escala, 0);
        public Vector3 WorldToScreenPoint(Vector3 position) => APantalla(position);
        /// <summary>
        /// Ignores the camera's own position and rotation: every camera casts straight down from y
        /// 1000 through the ground point the screen pixel maps to, unlike Unity, which uses the
        /// camera's transform and projection.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 pos) => new Ray(new Vector3(pos.x / Escala, 1000, pos.y / Escala), new Vector3(0, -1, 0));
    }

    public class AnimationState
    {
        public bool enabled;
        public float speed = 1;
        public float time;
        /// <summary>Clip length in seconds; 0 plays until stopped.</summary>
        public float length;
        public WrapMode wrapMode;
    }

    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> estados = new Dictionary<string, AnimationState>();
        string cola;

        /// <summary>
        /// An unknown name creates an empty state here, unlike Unity, which gives null for a clip
        /// the component lacks; for the same reason Play always returns true.
        /// </summary>
        public AnimationState this[string name]
        {
            get
            {
                if (!estados.TryGetValue(name, out AnimationState e)) estados[name] = e = new AnimationState();
                return e;
            }
        }

        public bool Play(string animation)
        {
            foreach (AnimationState e in estados.Values) e.enabled = false;
            AnimationState s = this[animation];
            s.enabled = true;
            s.time = 0;
            cola = null;
            return true;
        }

        public bool Play(string animation, PlayMode mode) => Play(animation);
        public void Stop(string name) => this[name].enabled = false;

        public AnimationState PlayQueued(string animation, QueueMode queue)
        {
            cola = animation;
            return this[animation];
        }

        internal void Avanzar(float dt)
        {
            bool alguna = false;
            foreach (AnimationState e in estados.Values)
            {
                if (!e.enabled) continue;
                e.time += dt * e.speed;
                if (e.length > 0 && (e.wrapMode == WrapMode.Default || e.wrapMode == WrapMode.Once) && e.time >= e.length) e.enabled = false;
                else alguna = true;
            }
            if (!alguna && cola != null) Play(cola);
        }

        internal override Component Copia()
        {
            Animation a = (Animation)MemberwiseClone();
            a.estados = new Dictionary<string, AnimationState>();
            foreach (KeyValuePair<string, AnimationState> p in estados)
                a.estados[p.Key] = new AnimationState { enabled = p.Value.enabled, speed = p.Value.speed, time = p.Value.time, length = p.Value.length, wrapMode = p.Value.wrapMode };
            return a;
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }

    public class AudioListener : Behaviour { }

    public class TerrainData
    {
        public Vector3 size;
    }

    public class Terrain : Behaviour
    {
        public static Terrain activeTerrain { get; internal set; }
        public TerrainData terrainData = new TerrainData();

        /// <summary>The ground is flat at the terrain's height.</summary>
        public float SampleHeight(Vector3 worldPosition) => transform.position.y;

        internal override void AlAgregar() => activeTerrain = this;

        internal override Component Copia()
        {
            Terrain t = (Terrain)MemberwiseClone();
            t.terrainData = new TerrainData { size = terrainData.size };
            return t;
        }
    }

    public class TextMesh : Component
    {
        public string text;
        public Color color = new Color(1, 1, 1);
    }

    public class Renderer : Component { }
    public class Collider : Component { }
    public class GUIStyle { }
    public class Texture { }
}
