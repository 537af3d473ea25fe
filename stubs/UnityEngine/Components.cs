// Stand-ins for the engine's physics, audio and render components and assets: they keep the
// values the scripts set, with no simulation, sound or drawing. The host does physics' part.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RigidbodyConstraints
    {
        None
    }

    public class Rigidbody : Component
    {
        public Vector3 centerOfMass;
        public Vector3 velocity;
        public float drag;
        public bool isKinematic;
        public RigidbodyConstraints constraints;

        public void Sleep()
        {
            velocity = new Vector3();
        }

        /// <summary>
        /// Pushes the velocity away from the centre, less with distance, none beyond the radius.
        /// </summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius,
            float upwardsModifier)
        {
            // The upwards modifier is ignored here, and the amount goes straight into the
            // velocity. Unity instead applies the force through the body's mass and lifts its
            // direction by the modifier.
            Vector3 away = transform.position - explosionPosition;
            float distance = away.magnitude;
            if (distance > explosionRadius) return;
            Vector3 direction = distance > 0 ? away * (1 / distance) : Vector3.up;
            velocity = velocity + direction * (explosionForce * (1 - distance / explosionRadius));
        }
    }

    public class Collider : Component
    {
    }

    public class WheelCollider : Collider
    {
        public float rpm;
        public float motorTorque;
        public float brakeTorque;
        public float steerAngle;
    }

    public class ConfigurableJoint : Component
    {
    }

    public struct ContactPoint
    {
        public Collider otherCollider;
        public Vector3 point;
    }

    public class Collision
    {
        public ContactPoint[] contacts;
    }

    public static class Physics
    {
        /// <summary>
        /// Here each collider counts as a single point at its object's position, whereas Unity
        /// tests the collider's shape against the sphere.
        /// </summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            List<Collider> found = new List<Collider>();
            foreach (GameObject gameObject in PlayerLoop.scene)
                foreach (Component component in gameObject.components)
                    if (component is Collider && (component.transform.position - position).magnitude <= radius)
                        found.Add((Collider) component);
            return found.ToArray();
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        private bool playing;

        public bool isPlaying
        {
            get { return playing; }
        }

        public void Play()
        {
            playing = true;
        }

        public void PlayDelayed(float delay)
        {
            playing = true;
        }

        public void Pause()
        {
            playing = false;
        }

        /// <summary>
        /// This body is empty, so no clip is played, unlike Unity.
        /// </summary>
        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Font : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public void SetColor(string propertyName, Color color)
        {
            colors[propertyName] = color;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] materials = { new Material() };

        public Material material
        {
            get { return materials[0]; }
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The camera of the object tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                GameObject tagged = PlayerLoop.scene.Find(go => go.tag == "MainCamera" && go.GetComponent<Camera>());
                return tagged == null ? null : tagged.GetComponent<Camera>();
            }
        }
    }
}
