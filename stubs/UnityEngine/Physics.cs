// Stand-in for Unity: rigid bodies and colliders. No collision detection: the host delivers contacts.
namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	public enum RigidbodyConstraints { None = 0, FreezePosition = 14, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag, angularDrag;
		public RigidbodyConstraints constraints;
		public bool freezeRotation;
		Vector3 force;

		/// <summary>Mass 1: an impulse changes the velocity at once, a force over the next physics step.</summary>
		public void AddForce(Vector3 f, ForceMode mode)
		{
			if (mode == ForceMode.Impulse) velocity += f;
			else force += f;
		}

		/// <summary>Forces, drag, gravity, then the move; the ground is at y = 0. A frozen position stays put.</summary>
		internal void Step(float dt)
		{
			velocity += force * dt;
			force = new Vector3();
			if ((constraints & RigidbodyConstraints.FreezePosition) != 0) return;
			velocity = velocity * System.Math.Max(0, 1 - drag * dt);
			velocity.y -= 9.81f * dt;
			var p = transform.position + velocity * dt;
			if (p.y < 0) { p.y = 0; velocity.y = 0; }
			transform.position = p;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}
}
