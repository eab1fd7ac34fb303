// Stand-in for Unity 4's 2D physics (UnityEngine): box colliders and point queries, no bodies.
using System.Linq;

namespace UnityEngine
{
	public abstract class Collider2D : Behaviour
	{
		public abstract Bounds bounds { get; }
	}

	// A box centred on the transform.
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1, 1);

		public override Bounds bounds { get { return new Bounds (transform.position, size); } }
	}

	public static class Physics2D
	{
		// The enabled colliders of active objects that hold the point, the lowest z first.
		public static Collider2D[] OverlapPointAll (Vector2 point)
		{
			return Player.Active<Collider2D> ().Where (c => c.enabled && c.bounds.Contains (point)).OrderBy (c => c.transform.position.z).ToArray ();
		}

		public static Collider2D OverlapPoint (Vector2 point)
		{
			return OverlapPointAll (point).FirstOrDefault ();
		}
	}
}
