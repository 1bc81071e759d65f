// Stand-in for the Unity engine's built-in components: physics state with Physics.Raycast (no
// simulation), camera, audio, animation, particles, renderers and materials, and the UI and
// EventSystems types the scripts use. They hold the state the scripts and the host set.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // ---- physics ------------------------------------------------------------------------

    public class Collider : Component
    {
        public bool isTrigger;
        public bool enabled = true;
    }
    public class BoxCollider : Collider
    {
        public Vector3 center, size = Vector3.one;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
        public Transform transform => collider?.transform;
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask = DefaultRaycastLayers)
        {
            hit = default;
            Vector3 dir = direction.normalized;
            float best = float.MaxValue;
            foreach (var c in Host.colliders)
            {
                if (c.destroyed || !c.enabled || c is WheelCollider || (layerMask & (1 << c.gameObject.layer)) == 0 || !c.gameObject.activeInHierarchy) continue;
                var box = c as BoxCollider;
                // A collider that is not a BoxCollider is tested as a unit box here, while Unity
                // tests each collider against its own shape.
                if (Box(c.transform, box?.center ?? Vector3.zero, box?.size ?? Vector3.one, origin, dir, out float d) && d <= maxDistance && d < best)
                {
                    best = d;
                    hit = new RaycastHit { collider = c, point = origin + dir * d };
                }
            }
            return hit.collider != null;
        }

        /// <summary>The ray against a box of the transform's scale (times a BoxCollider's size); a ray starting inside misses it.</summary>
        static bool Box(Transform t, Vector3 center, Vector3 size, Vector3 origin, Vector3 dir, out float dist)
        {
            dist = 0;
            Quaternion inv = t.rotation.Inverse();
            Vector3 o = inv * (origin - t.TransformPoint(center)), d = inv * dir, h = Vector3.Scale(t.lossyScale, size) / 2f;
            h = new Vector3(Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z));
            if (Math.Abs(o.x) <= h.x && Math.Abs(o.y) <= h.y && Math.Abs(o.z) <= h.z) return false;
            float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
            float[] oo = { o.x, o.y, o.z }, dd = { d.x, d.y, d.z }, hh = { h.x, h.y, h.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(dd[i]) < 1e-9f) { if (Math.Abs(oo[i]) > hh[i]) return false; continue; }
                float t1 = (-hh[i] - oo[i]) / dd[i], t2 = (hh[i] - oo[i]) / dd[i];
                if (t1 > t2) (t1, t2) = (t2, t1);
                tmin = Math.Max(tmin, t1);
                tmax = Math.Min(tmax, t2);
                if (tmin > tmax) return false;
            }
            if (tmin < 0) return false;
            dist = tmin;
            return true;
        }
    }

    public enum ForceMode { Force, Impulse }
    public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity, centerOfMass, inertiaTensor = Vector3.one;
        public float drag, angularDrag;
        public bool freezeRotation;
        public RigidbodyInterpolation interpolation;
        /// <summary>Torques the scripts applied; nothing simulates them.</summary>
        public Vector3 addedRelativeTorque;
        public Quaternion rotation => transform.rotation;
        public void MoveRotation(Quaternion rot) => transform.rotation = rot;
        /// <summary>
        /// The body is empty, so velocity never changes, unlike Unity, where a force changes it at
        /// the next physics step.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) { }
        public void AddRelativeTorque(float x, float y, float z) => addedRelativeTorque += new Vector3(x, y, z);
    }

    public struct JointSpring { public float spring; }
    public struct JointLimits { public float min, max; }
    public struct WheelFrictionCurve { public float stiffness; }

    public class HingeJoint : Component
    {
        public JointLimits limits;
        public bool useSpring, useMotor;
    }

    public struct WheelHit
    {
        public Vector3 point;
        public Collider collider;
    }

    public class WheelCollider : Collider
    {
        public float motorTorque, brakeTorque, steerAngle, rpm, radius = 0.3f, suspensionDistance = 0.2f;
        public Vector3 center;
        public JointSpring suspensionSpring;
        public WheelFrictionCurve sidewaysFriction = new WheelFrictionCurve { stiffness = 1f };

        /// <summary>Ground contact: a ray down over the suspension travel plus the radius.</summary>
        public bool GetGroundHit(out WheelHit wheelHit)
        {
            wheelHit = default;
            if (!gameObject.activeInHierarchy) return false;
            if (!Physics.Raycast(transform.TransformPoint(center), -transform.up, out RaycastHit hit, suspensionDistance + radius)) return false;
            wheelHit = new WheelHit { point = hit.point, collider = hit.collider };
            return true;
        }
        public bool isGrounded => GetGroundHit(out _);
        public void GetWorldPose(out Vector3 pos, out Quaternion quat)
        {
            pos = transform.TransformPoint(center);
            quat = transform.rotation * Quaternion.Euler(0, steerAngle, 0);
        }
    }

    // ---- camera, audio, animation, particles ------------------------------------------

    public class Camera : Behaviour
    {
        public float far = 1000f, fieldOfView = 60f;
        public static Camera main => Host.Live.Where(g => g.activeInHierarchy && g.tag == "MainCamera")
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1f, volume = 1f, spatialBlend, minDistance = 1f;
        public bool loop, playOnAwake = true;
        public bool isPlaying { get; private set; }
        /// <summary>Clips given to PlayOneShot, for the host to read.</summary>
        public readonly List<AudioClip> oneShots = new List<AudioClip>();
        /// <summary>
        /// isPlaying stays true until Stop or Pause, while in Unity it turns false when a clip that
        /// does not loop ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;
        public void PlayOneShot(AudioClip c) => oneShots.Add(c);
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public enum AvatarIKGoal { LeftFoot, RightFoot, LeftHand, RightHand }

    /// <summary>Keeps the parameters and layer weights it is given and reads them back; IK goals are not simulated.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();
        public float speed = 1f;
        /// <summary>
        /// Any name is stored and read back here, while Unity keeps only the parameters its
        /// controller declares and warns about others.
        /// </summary>
        public void SetBool(string name, bool v) => parameters[name] = v;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v is bool b && b;
        public void SetFloat(string name, float v) => parameters[name] = v;
        public float GetFloat(string name) => parameters.TryGetValue(name, out var v) && v is float f ? f : 0f;
        public void SetLayerWeight(int layer, float w) => layerWeights[layer] = w;
        /// <summary>
        /// An unset layer reads 0 here, layer 0 included, while in Unity the base layer's weight is
        /// always 1.
        /// </summary>
        public float GetLayerWeight(int layer) => layerWeights.TryGetValue(layer, out var w) ? w : 0f;
        public void SetIKPositionWeight(AvatarIKGoal goal, float w) { }
        public void SetIKRotationWeight(AvatarIKGoal goal, float w) { }
        public void SetIKPosition(AvatarIKGoal goal, Vector3 p) { }
        public void SetIKRotation(AvatarIKGoal goal, Quaternion r) { }
        public void SetLookAtPosition(Vector3 p) { }
        public void SetLookAtWeight(float w) { }
    }

    public class Animation : Behaviour
    {
        public string playing;
        public bool isPlaying => playing != null;
        /// <summary>
        /// Any clip name succeeds here and keeps isPlaying true, while Unity's Play returns false
        /// for a clip the component lacks, and playing stops when the clip ends.
        /// </summary>
        public bool Play(string clip) { playing = clip; return true; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public float emissionRate;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public EmissionModule emission => new EmissionModule { system = this };

        public struct EmissionModule
        {
            internal ParticleSystem system;
            public MinMaxCurve rate { get => new MinMaxCurve(system.emissionRate, system.emissionRate); set => system.emissionRate = value.constantMax; }
        }

        public struct MinMaxCurve
        {
            public float constantMax;
            /// <summary>
            /// The minimum is dropped, while Unity keeps both constants of a two-constant curve.
            /// </summary>
            public MinMaxCurve(float min, float max) { constantMax = max; }
        }
    }

    // ---- rendering ------------------------------------------------------------------------

    public class Shader : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Material(Shader shader) { name = "Material"; }
    }

    public class Sprite : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
        public Material sharedMaterial { get => material; set => material = value; }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform => gameObject.transform as RectTransform ?? gameObject.AddComponent<RectTransform>();
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }

    public class ScrollRect : Behaviour
    {
        public void StopMovement() { }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}
