// Stands in for the Unity engine, which is not here: the host's part, running the frames of one scene.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Host {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static HashSet<GameObject> destroyed = new HashSet<GameObject>();
		internal static List<(float time, MonoBehaviour target, string methodName)> invocations = new List<(float, MonoBehaviour, string)>();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
		
		internal static List<BoxCollider> Colliders () {
			return objects.SelectMany(o => o.components).OfType<BoxCollider>().ToList();
		}
		
		static List<MonoBehaviour> Behaviours () {
			return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}
		
		// Runs one frame of the given length.
		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (MonoBehaviour behaviour in Behaviours()) {
				if (behaviour.enabled && !behaviour.started) {
					behaviour.started = true;
					behaviour.Call("Start");
				}
			}
			TriggerEnters();
			foreach (MonoBehaviour behaviour in Behaviours()) {
				if (behaviour.enabled) behaviour.Call("Update");
			}
			foreach (var due in invocations.Where(i => i.time <= Time.time).OrderBy(i => i.time).ToList()) {
				invocations.Remove(due);
				due.target.Call(due.methodName);
			}
			foreach (MonoBehaviour behaviour in Behaviours()) {
				if (behaviour.enabled) behaviour.Call("LateUpdate");
			}
			// Only the listed objects leave the scene; child objects they hold stay, while Unity's
			// Destroy takes a GameObject's children with it.
			objects.RemoveAll(destroyed.Contains);
			destroyed.Clear();
		}
		
		// Both sides of each pair of boxes, one a trigger, that began to overlap; disabled behaviours too.
		static void TriggerEnters () {
			List<BoxCollider> colliders = Colliders();
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					BoxCollider a = colliders[i], b = colliders[j];
					// Any two boxes, one a trigger, report entering here; Unity sends trigger
					// messages only when one side also has a Rigidbody or CharacterController.
					if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && a.Overlaps(b)) now.Add((a, b));
				}
			}
			foreach (var (a, b) in now.Except(touching).ToList()) {
				Send(a.gameObject, b);
				Send(b.gameObject, a);
			}
			touching = now;
		}
		
		static void Send (GameObject target, BoxCollider other) {
			foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToList()) behaviour.Call("OnTriggerEnter", other);
		}
		
		public static void DrawGizmos () {
			foreach (MonoBehaviour behaviour in Behaviours()) behaviour.Call("OnDrawGizmos");
		}
		
		// Empties the scene, its time, input and assets.
		public static void Clear () {
			objects.Clear();
			destroyed.Clear();
			invocations.Clear();
			touching.Clear();
			Input.values.Clear();
			Resources.assets.Clear();
			Time.time = 0;
		}
	}
}
