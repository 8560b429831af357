// Stand-in for Unity's UnityEngine.Rigidbody: a body that Physics moves under gravity unless it is
// kinematic; every body weighs 1. A kinematic body keeps no velocity of its own.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        private bool kinematic;
        private Vector3 bodyVelocity;

        public Vector3 angularVelocity { get; set; }

        public float maxDepenetrationVelocity { get; set; } = 1e32f;

        public bool isKinematic
        {
            get { return kinematic; }
            set
            {
                kinematic = value;
                if (value)
                {
                    bodyVelocity = Vector3.zero;
                }
            }
        }

        public Vector3 velocity
        {
            get { return bodyVelocity; }
            set { bodyVelocity = value; }
        }

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (kinematic)
            {
                return;
            }
            switch (mode)
            {
                case ForceMode.Force: bodyVelocity += force * Time.fixedDeltaTime; break;
                case ForceMode.Acceleration: bodyVelocity += force * Time.fixedDeltaTime; break;
                case ForceMode.Impulse: bodyVelocity += force; break;
                default: bodyVelocity += force; break;
            }
        }

        /// <summary>
        /// The force is given in the body's own axes.
        /// </summary>
        public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            AddForce(transform.rotation * force, mode);
        }
    }
}
