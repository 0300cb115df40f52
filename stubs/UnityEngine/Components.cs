// Stand-in for the Unity engine's built-in components (not rebuilt here): they hold their state;
// no physics moves a body and nothing is drawn or played.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class CapsuleCollider2D : Collider2D
	{
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float angularDrag;
		public float gravityScale = 1f;

		/// <summary>The force acts for one physics step: velocity grows by force times fixedDeltaTime.</summary>
		public void AddForce(Vector2 force)
		{
			velocity = new Vector2(velocity.x + force.x * Time.fixedDeltaTime, velocity.y + force.y * Time.fixedDeltaTime);
		}
	}

	public class Animator : Behaviour
	{
		/// <summary>The integer parameters; the host shows them.</summary>
		public Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger(string name, int value)
		{
			integers[name] = value;
		}

		public int GetInteger(string name)
		{
			int value;
			integers.TryGetValue(name, out value);
			return value;
		}

		/// <summary>There are no clips to play here.</summary>
		public void SetTime(double time)
		{
		}
	}

	public class TrailRenderer : Behaviour
	{
		public int sortingOrder;
	}

	public class AudioSource : Behaviour
	{
	}

	/// <summary>Art is a blank placeholder with a name.</summary>
	public class Sprite : Object
	{
	}
}
