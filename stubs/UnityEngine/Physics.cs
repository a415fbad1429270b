// Stand-in for the Unity engine (it can't run here): bodies, colliders, renderers and the assets
// the scripts name. There is no collision detection: the host reports contacts (Engine.Contact).
namespace UnityEngine
{
    public enum ForceMode { Force, Impulse }

    public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public float mass = 1, drag, angularDrag = 0.05f;
        public bool useGravity;
        public RigidbodyConstraints constraints;

        public void AddForce(Vector3 force, ForceMode mode) =>
            velocity = velocity + force * ((mode == ForceMode.Impulse ? 1 : Time.deltaTime) / mass);

        public void AddTorque(Vector3 torque, ForceMode mode) =>
            angularVelocity = angularVelocity + torque * ((mode == ForceMode.Impulse ? 1 : Time.deltaTime) / mass);

        /// <summary>One physics step: gravity, drag, then the move by velocity·dt.</summary>
        internal void Step(float dt)
        {
            if (constraints == RigidbodyConstraints.FreezeAll) return;
            if (useGravity) velocity = velocity + new Vector3(0, -9.81f * dt, 0);
            velocity = velocity * System.Math.Max(0, 1 - drag * dt);
            angularVelocity = angularVelocity * System.Math.Max(0, 1 - angularDrag * dt);
            transform.position = transform.position + velocity * dt;
        }
    }

    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Material : Object
    {
        public Material(string name) { this.name = name; }
    }

    public class Texture : Object { }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }
}
