// Stands in for the Unity engine, which is not here: box colliders, raycasts and the character controller.
using System;

namespace UnityEngine {
	public class Collider : Component {
		public bool isTrigger;
	}
	
	// Every collider of the stand-in is a box: position + center, size times localScale.
	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
		
		internal Vector3 Min { get { return transform.position + center - Extent; } }
		internal Vector3 Max { get { return transform.position + center + Extent; } }
		Vector3 Extent { get { return new Vector3(size.x * transform.localScale.x, size.y * transform.localScale.y, size.z * transform.localScale.z) * 0.5f; } }
		
		internal bool Overlaps (BoxCollider other) {
			Vector3 min = Min, max = Max, otherMin = other.Min, otherMax = other.Max;
			for (int axis = 0; axis < 3; axis++) {
				if (min[axis] >= otherMax[axis] || otherMin[axis] >= max[axis]) return false;
			}
			return true;
		}
	}
	
	// A box here; moves without collisions.
	public class CharacterController : BoxCollider {
		public void SimpleMove (Vector3 speed) {
			transform.position += new Vector3(speed.x, 0, speed.z) * Time.deltaTime;
		}
	}
	
	public struct RaycastHit {
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}
	
	public static class Physics {
		// The nearest box the ray enters within distance; never one that holds the origin.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float nearest = distance;
			foreach (BoxCollider box in Host.Colliders()) {
				Vector3 min = box.Min, max = box.Max;
				float enter = 0, exit = distance;
				bool inside = true;
				for (int axis = 0; axis < 3; axis++) {
					if (origin[axis] <= min[axis] || origin[axis] >= max[axis]) inside = false;
					if (d[axis] == 0) {
						if (origin[axis] < min[axis] || origin[axis] > max[axis]) exit = -1;
						continue;
					}
					float t1 = (min[axis] - origin[axis]) / d[axis], t2 = (max[axis] - origin[axis]) / d[axis];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (!inside && enter <= exit && (hitInfo.collider == null || enter < nearest)) {
					nearest = enter;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
