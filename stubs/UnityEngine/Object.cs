// Stands in for the Unity engine, which is not here: objects, components and messages, as the scripts use them.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		
		public override string ToString () {
			return name;
		}
		
		// Clones a GameObject and its components.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.layer = source.layer;
			copy.tag = source.tag;
			copy.components.Clear();
			foreach (Component component in source.components) {
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			// The clone starts with no children, while Unity's Instantiate copies the whole child
			// hierarchy.
			copy.transform.children = new List<Transform>();
			copy.transform.position = position;
			return copy;
		}
		
		// Leaves the scene at the end of the frame.
		public static void Destroy (Object obj) {
			// Takes only GameObjects, and a component passed in fails the cast; Unity's Destroy
			// also removes single components.
			Host.destroyed.Add((GameObject)obj);
		}
	}
	
	public class GameObject : Object {
		public int layer;
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		
		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform>();
			Host.objects.Add(this);
		}
		
		public Transform transform { get { return (Transform)components[0]; } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		
		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		
		public T GetComponent<T> () where T : Component {
			foreach (Component component in components) {
				if (component is T) return (T)component;
			}
			return null;
		}
		
		// Calls the method on every MonoBehaviour of this object and its children, public or not.
		public void BroadcastMessage (string methodName) {
			if (!Receive(methodName)) {
				Debug.Log("BroadcastMessage " + methodName + " has no receiver!");
			}
		}
		
		bool Receive (string methodName) {
			bool received = false;
			foreach (Component component in components.ToArray()) {
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null && behaviour.Call(methodName)) received = true;
			}
			foreach (Transform child in transform.children) {
				if (child.gameObject.Receive(methodName)) received = true;
			}
			return received;
		}
		
		public static GameObject Find (string name) {
			return Host.objects.Find(o => o.name == name);
		}
	}
	
	public class Component : Object {
		public GameObject gameObject;
		
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		
		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
		
		public void BroadcastMessage (string methodName) {
			gameObject.BroadcastMessage(methodName);
		}
	}
	
	public class Transform : Component {
		/// <summary>
		/// A world position only: children do not move with their parent here, unlike Unity.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Vector3 facing = new Vector3(0, 0, 1);
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		
		// Turns about the up axis only.
		public Vector3 forward { get { return facing; } set { facing = value.normalized; } }
		public Vector3 up { get { return new Vector3(0, 1, 0); } }
		
		public Transform parent {
			get { return parentTransform; }
			// Does not leave the previous parent's child list, and a null parent fails here, where
			// Unity unparents the transform.
			set {
				parentTransform = value;
				value.children.Add(this);
			}
		}
		
		public Transform GetChild (int index) {
			return children[index];
		}
	}
	
	public class Behaviour : Component {
		public bool enabled = true;
	}
	
	public class MonoBehaviour : Behaviour {
		internal bool started;
		
		public void Invoke (string methodName, float time) {
			Host.invocations.Add((Time.time + time, this, methodName));
		}
		
		internal bool Call (string methodName, params object[] args) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return false;
			method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}
	}
}
