// A stand-in for the Unity engine: its objects, components and the plain physics the scripts call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;

		// There are no scenes to unload here, so every object is kept through LoadLevel.
		public static void DontDestroyOnLoad(Object target){}

		public override string ToString(){
			return name;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {}

	public class GameObject : Object {
		public Transform transform;
		private List<Component> components = new List<Component>();

		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class Rigidbody : Component {
		public float mass = 1f;
		public bool isKinematic;
		public Vector3 velocity;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);

		// An impulse changes the velocity by force / mass at once; a kinematic body takes no force.
		public void AddForce(Vector3 force, ForceMode mode){
			if(!isKinematic)
				velocity = velocity + force * (1f / mass);
		}

		public void MoveRotation(Quaternion rot){
			rotation = rot;
		}
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class Camera : Component {
		public static Camera mainCamera;

		public Camera(){
			if(mainCamera == null)
				mainCamera = this;
		}
	}

	public class AudioSource : Component {
		public bool mute;
	}

	public class GUITexture : Component {
		public Texture texture;
	}

	public class Texture : Object {}

	public class Texture2D : Texture {}
}
