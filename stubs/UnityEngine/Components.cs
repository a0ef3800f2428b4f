// Stand-in for the Unity engine: the built-in components the game uses. Nothing is drawn and no
// sound is heard; each keeps the state the game sets and reads, and the agent and animation
// components advance over the frames of the player loop.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public Color backgroundColor { get; set; }
        public CameraClearFlags clearFlags { get; set; }
        public int cullingMask { get; set; } = -1;
        public float fieldOfView { get; set; } = 60f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float aspect { get; set; } = (float)Screen.width / Screen.height;

        /// <summary>The first enabled camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (var go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    var c = go.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }

        public static Camera[] allCameras
        {
            get { return FindObjectsOfType<Camera>(); }
        }

        /// <summary>A point in front of the camera to 0..1 viewport space (perspective or orthographic).</summary>
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            var local = transform.InverseTransformPoint(position);
            float halfH = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * Mathf.Max(local.z, 1e-5f);
            float halfW = halfH * aspect;
            return new Vector3(0.5f + local.x / (2f * halfW), 0.5f + local.y / (2f * halfH), local.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            float halfH = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * v.z;
            float halfW = halfH * aspect;
            return transform.TransformPoint(new Vector3((v.x - 0.5f) * 2f * halfW, (v.y - 0.5f) * 2f * halfH, v.z));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var v = WorldToViewportPoint(position);
            return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            var p = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            return new Ray(transform.position, (p - transform.position).normalized);
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
    }

    /// <summary>Keeps what the game sets; a sound "plays" for its clip's length (or until stopped when looping).</summary>
    public class AudioSource : Behaviour
    {
        float m_PlayedAt = -1f;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public float spatialBlend { get; set; }

        public bool isPlaying
        {
            get
            {
                if (m_PlayedAt < 0f || clip == null) return false;
                return loop || Time.time - m_PlayedAt < clip.length;
            }
        }

        public float time
        {
            get { return m_PlayedAt < 0f ? 0f : Time.time - m_PlayedAt; }
        }

        public void Play()
        {
            m_PlayedAt = Time.time;
        }

        /// <summary>
        /// Plays nothing and leaves isPlaying unchanged in this stub, unlike Unity, which plays the
        /// clip once over whatever the source is already playing.
        /// </summary>
        public void PlayOneShot(AudioClip c)
        {
        }

        public void PlayOneShot(AudioClip c, float volumeScale)
        {
        }

        public void Stop()
        {
            m_PlayedAt = -1f;
        }

        /// <summary>
        /// Pause clears the start time here just as Stop does, so time drops to 0 and a later Play
        /// starts over, unlike Unity, which keeps the playback position for UnPause to resume.
        /// </summary>
        public void Pause()
        {
            m_PlayedAt = -1f;
        }
    }

    public class Renderer : Component
    {
        Material m_Material;
        Material[] m_Materials;

        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; }
        /// <summary>
        /// True whenever the renderer is enabled in this stub, unlike Unity, which reports true
        /// only while some camera actually sees the renderer.
        /// </summary>
        public bool isVisible { get { return enabled; } }

        public Material sharedMaterial
        {
            get
            {
                if (m_Material == null) m_Material = new Material((Shader)null) { name = name };
                return m_Material;
            }
            set { m_Material = value; }
        }

        /// <summary>Like the engine, the first read gives this renderer its own copy of the material.</summary>
        public Material material
        {
            get
            {
                if (!m_OwnMaterial)
                {
                    m_Material = new Material(sharedMaterial);
                    m_OwnMaterial = true;
                }
                return m_Material;
            }
            set
            {
                m_Material = value;
                m_OwnMaterial = true;
            }
        }

        bool m_OwnMaterial;

        public Material[] sharedMaterials
        {
            get { return m_Materials ?? new[] { sharedMaterial }; }
            set { m_Materials = value; }
        }

        /// <summary>
        /// Returns the shared array in this stub, unlike Unity, where reading materials gives this
        /// renderer its own copies of its materials.
        /// </summary>
        public Material[] materials
        {
            get { return sharedMaterials; }
            set { m_Materials = value; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
    }

    public class ParticleSystemRenderer : Renderer
    {
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }

        public Mesh mesh
        {
            get { return sharedMesh ?? (sharedMesh = new Mesh()); }
            set { sharedMesh = value; }
        }
    }

    public class Projector : Behaviour
    {
        public Material material { get; set; }
    }

    public class ParticleSystem : Component
    {
        bool m_Playing;

        public bool isPlaying
        {
            get { return m_Playing; }
        }

        public void Play()
        {
            m_Playing = true;
        }

        public void Play(bool withChildren)
        {
            m_Playing = true;
        }

        public void Stop()
        {
            m_Playing = false;
        }

        public void Clear()
        {
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public Vector3 velocity { get; set; }
    }

    public sealed class AnimationState
    {
        public string name { get; internal set; }
        public AnimationClip clip { get; internal set; }
        public bool enabled { get; set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public float weight { get; set; }
        public WrapMode wrapMode { get; set; }

        public float length
        {
            get { return clip != null ? clip.length : 0f; }
        }

        public float normalizedTime
        {
            get { return length > 0f ? time / length : 0f; }
            set { time = value * length; }
        }
    }

    /// <summary>Legacy animation: plays named clips over time; with no clips loaded, a clip has length 0.</summary>
    public class Animation : Behaviour, System.Collections.IEnumerable
    {
        readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();
        AnimationState m_Playing;

        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }

        /// <summary>
        /// An unknown name creates and stores a new state with an empty clip in this stub, unlike
        /// Unity, which returns null for a name it has no state for.
        /// </summary>
        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                if (!m_States.TryGetValue(name, out s))
                {
                    s = new AnimationState { name = name, clip = new AnimationClip { name = name } };
                    m_States[name] = s;
                }
                return s;
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return m_States.Values.GetEnumerator();
        }

        public void AddClip(AnimationClip c, string newName)
        {
            m_States[newName] = new AnimationState { name = newName, clip = c };
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState s;
            return m_States.TryGetValue(name, out s) ? s.clip : null;
        }

        public int GetClipCount()
        {
            return m_States.Count;
        }

        public bool isPlaying
        {
            get { return m_Playing != null && m_Playing.enabled; }
        }

        public bool IsPlaying(string name)
        {
            return isPlaying && m_Playing.name == name;
        }

        public bool Play()
        {
            return clip != null && Play(clip.name);
        }

        public bool Play(string animation)
        {
            return Play(animation, PlayMode.StopSameLayer);
        }

        /// <summary>
        /// The mode is ignored, and this returns true even for a name that was never added, unlike
        /// Unity, which returns false when it has no such animation.
        /// </summary>
        public bool Play(string animation, PlayMode mode)
        {
            var s = this[animation];
            if (m_Playing != null && m_Playing != s) m_Playing.enabled = false;
            m_Playing = s;
            s.time = 0f;
            s.enabled = true;
            return true;
        }

        /// <summary>
        /// Starts the clip at once in this stub, unlike Unity, which waits for the current
        /// animation to finish before playing the queued one.
        /// </summary>
        public AnimationState PlayQueued(string animation, QueueMode queue)
        {
            Play(animation);
            return this[animation];
        }

        public AnimationState PlayQueued(string animation, QueueMode queue, PlayMode mode)
        {
            return PlayQueued(animation, queue);
        }

        public AnimationState CrossFadeQueued(string animation, float fadeLength, QueueMode queue)
        {
            return PlayQueued(animation, queue);
        }

        public void CrossFade(string animation)
        {
            Play(animation);
        }

        /// <summary>
        /// Switches to the clip at once with no blend, ignoring fadeLength, unlike Unity, which
        /// fades the weights over that time.
        /// </summary>
        public void CrossFade(string animation, float fadeLength)
        {
            Play(animation);
        }

        public void Stop()
        {
            if (m_Playing != null) m_Playing.enabled = false;
            m_Playing = null;
        }

        public void Stop(string name)
        {
            if (m_Playing != null && m_Playing.name == name) Stop();
        }

        /// <summary>
        /// Does nothing in this stub, unlike Unity, which applies the current state of each
        /// animation to the object right away.
        /// </summary>
        public void Sample()
        {
        }

        internal override void EngineUpdate()
        {
            if (m_Playing == null || !m_Playing.enabled) return;
            m_Playing.time += Time.deltaTime * m_Playing.speed;
            if (m_Playing.time >= m_Playing.length && m_Playing.wrapMode != WrapMode.Loop && wrapMode != WrapMode.Loop)
            {
                m_Playing.enabled = false;
            }
        }
    }

    /// <summary>Keeps the parameters the game sets and the state it plays.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> m_Params = new Dictionary<string, object>();

        public float speed { get; set; } = 1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public string playingState { get; private set; }

        public void SetBool(string name, bool value) { m_Params[name] = value; }
        public void SetFloat(string name, float value) { m_Params[name] = value; }
        public void SetInteger(string name, int value) { m_Params[name] = value; }
        public void SetTrigger(string name) { m_Params[name] = true; }
        public void ResetTrigger(string name) { m_Params.Remove(name); }

        public bool GetBool(string name)
        {
            object v;
            return m_Params.TryGetValue(name, out v) && v is bool && (bool)v;
        }

        public float GetFloat(string name)
        {
            object v;
            return m_Params.TryGetValue(name, out v) && v is float ? (float)v : 0f;
        }

        public int GetInteger(string name)
        {
            object v;
            return m_Params.TryGetValue(name, out v) && v is int ? (int)v : 0;
        }

        public void Play(string stateName)
        {
            playingState = stateName;
        }

        /// <summary>
        /// Layer and normalizedTime are ignored in this stub; Unity starts the state at that time
        /// on that layer.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime)
        {
            playingState = stateName;
        }

        public void CrossFade(string stateName, float transitionDuration)
        {
            playingState = stateName;
        }
    }

    /// <summary>No navigation mesh exists here: the agent walks straight to its destination at its speed.</summary>
    public class NavMeshAgent : Behaviour
    {
        Vector3 m_Destination;
        bool m_HasPath;

        public float speed { get; set; } = 3.5f;
        public float angularSpeed { get; set; } = 120f;
        public float acceleration { get; set; } = 8f;
        public float stoppingDistance { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public bool updateRotation { get; set; } = true;
        public bool isStopped { get; set; }
        public int avoidancePriority { get; set; } = 50;
        public ObstacleAvoidanceType obstacleAvoidanceType { get; set; }
        public Vector3 velocity { get; set; }

        public Vector3 destination
        {
            get { return m_Destination; }
            set { SetDestination(value); }
        }

        public bool hasPath
        {
            get { return m_HasPath; }
        }

        public bool pathPending
        {
            get { return false; }
        }

        public float remainingDistance
        {
            get { return m_HasPath ? Vector3.Distance(transform.position, m_Destination) : 0f; }
        }

        public bool SetDestination(Vector3 target)
        {
            m_Destination = target;
            m_HasPath = true;
            isStopped = false;
            return true;
        }

        public void Stop()
        {
            isStopped = true;
        }

        public void Resume()
        {
            isStopped = false;
        }

        public void ResetPath()
        {
            m_HasPath = false;
        }

        public bool Warp(Vector3 position)
        {
            transform.position = position;
            return true;
        }

        internal override void EngineUpdate()
        {
            if (!m_HasPath || isStopped) return;
            var pos = transform.position;
            var to = m_Destination - pos;
            float dist = to.magnitude;
            if (dist <= Mathf.Max(stoppingDistance, 1e-4f))
            {
                velocity = Vector3.zero;
                return;
            }
            float step = Mathf.Min(speed * Time.deltaTime, dist);
            var dir = to / dist;
            transform.position = pos + dir * step;
            velocity = dir * speed;
            if (updateRotation && (dir.x != 0f || dir.z != 0f)) transform.rotation = Quaternion.LookRotation(new Vector3(dir.x, 0f, dir.z));
        }
    }
}
