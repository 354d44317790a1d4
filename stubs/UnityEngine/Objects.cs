// Stand-in for Unity's object model: GameObject, Component, Behaviour, MonoBehaviour and Transform,
// only the members the scripts use. Leaves out scale, layers, prefabs, Destroy and Awake.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;

		public string tag = "Untagged";

		public readonly List<Component> components = new List<Component>();

		public readonly Transform transform;

		bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}

		/// <summary>
		/// This only sets the flag; unlike Unity, it calls no OnEnable or OnDisable.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public Animation animation { get { return GetComponent<Animation>(); } }

		/// <summary>Calls the method on every MonoBehaviour of an active object, private ones too.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// A message that no method receives is ignored silently here, whereas Unity's default
			// option logs an error.
			if (activeInHierarchy)
				foreach (MonoBehaviour behaviour in components.FindAll(c => c is MonoBehaviour))
					Host.Call(behaviour, methodName, value);
		}

		public static GameObject Find(string name) { return Host.objects.Find(o => o.name == name && o.activeInHierarchy); }

		/// <summary>
		/// An undefined tag gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Host.objects.Find(o => o.tag == tag && o.activeInHierarchy); }
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }

		public Animation animation { get { return GetComponent<Animation>(); } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Calls the method after the given scaled time, even when the object is inactive by then.</summary>
		public void Invoke(string methodName, float time) { Host.After(time, () => Host.Call(this, methodName, null)); }

		public void StartCoroutine(IEnumerator routine) { Host.Resume(routine); }

		public static void print(object message) { Host.Log(message.ToString()); }
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		Transform parentTransform;

		readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;

		public Quaternion localRotation = Quaternion.identity;

		/// <summary>Keeps the local position and rotation: the child follows its new parent.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				// A null parent throws here, whereas Unity detaches the child. Unity also keeps
				// the child's world position rather than its local one.
				value.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 right { get { return rotation * Vector3.right; } }

		public Vector3 up { get { return rotation * Vector3.up; } }

		/// <summary>Turns about its own axes.</summary>
		public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles); }

		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public Transform GetChild(int index) { return children[index]; }

		public int childCount { get { return children.Count; } }
	}
}
