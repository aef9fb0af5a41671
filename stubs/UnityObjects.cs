// Stand-in for UnityEngine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): a plain engine without rendering. Scene bookkeeping and the lifecycle live in Scene.cs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// Only the name is returned here; Unity's Object.ToString also appends the type in
		/// parentheses.
		/// </summary>
		public override string ToString() { return name; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Scene.Clone(original, position, rotation); }
		public static void Destroy(Object obj) { if (obj) Scene.destroyQueue.Add(obj); }
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			go.transform.root.gameObject.keep = true;
		}
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Scene.objects)
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				else foreach (Component c in go.components) if (type.IsInstanceOfType(c)) found.Add(c);
			}
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return (Object[])result;
		}
	}

	public sealed class GameObject : Object
	{
		/// <summary>
		/// Any string is accepted as a tag here; Unity throws when a tag is set that is not defined
		/// in the project's tag list.
		/// </summary>
		public string tag = "Untagged";
		internal bool activeField = true, keep, prefab;
		internal readonly List<Component> components = new List<Component>();
		readonly Transform ownTransform;

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = new Transform();
			ownTransform.owner = this;
			components.Add(ownTransform);
			Scene.Register(this);
		}

		public Transform transform { get { return ownTransform; } }
		public bool activeSelf { get { return activeField; } }
		public bool activeInHierarchy { get { return activeField && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		[Obsolete("use activeInHierarchy or SetActive")]
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (value == activeField) return;
			if (value) { activeField = true; Scene.Activated(this); }
			else { Scene.Deactivating(this); activeField = false; }
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.owner = this;
			components.Add(c);
			if (Scene.batch == 0 && activeInHierarchy && !prefab && c is MonoBehaviour) Scene.Wake((MonoBehaviour)c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (Component c in components) if (!c.destroyed && c.GetType().Name == type) return c;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		// Depth first, this object first; only active objects are searched, as in Unity.
		public Component GetComponentInChildren(Type type)
		{
			if (!activeInHierarchy) return null;
			Component c = GetComponent(type);
			if (c != null) return c;
			foreach (Transform child in transform.children)
			{
				c = child.gameObject.GetComponentInChildren(type);
				if (c != null) return c;
			}
			return null;
		}

		public void SendMessage(string method, object value) { Scene.Send(this, method, value); }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public static GameObject Find(string name)
		{
			// The name must match exactly here; Unity's GameObject.Find also reads a name
			// containing '/' as a path through the hierarchy.
			foreach (GameObject go in Scene.objects) if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
		/// <summary>
		/// A tag that is not defined just gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Scene.objects) if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Scene.objects.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public Component GetComponent(string type) { return owner.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
		public Component GetComponentInChildren(Type type) { return owner.GetComponentInChildren(type); }
		public Renderer renderer { get { return owner.renderer; } }
		public AudioSource audio { get { return owner.audio; } }
		public Collider collider { get { return owner.collider; } }
	}

	public class Behaviour : Component
	{
		bool enabledField = true;
		public bool enabled
		{
			get { return enabledField; }
			set
			{
				if (value == enabledField) return;
				enabledField = value;
				MonoBehaviour m = this as MonoBehaviour;
				if (m != null && value && m.awoken && Scene.batch == 0 && gameObject.activeInHierarchy) Scene.Wake(m);
				if (m != null && !value) m.enabledCalled = false;
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, enabledCalled, started;
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		Vector3 localPos, localScl = Vector3.one;
		Quaternion localRot = Quaternion.identity;
		Transform parentField;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
		public Vector3 localScale { get { return localScl; } set { localScl = value; } }
		public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }

		// Setting the parent keeps the world position, rotation and scale.
		public Transform parent
		{
			get { return parentField; }
			set
			{
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				if (parentField != null) parentField.children.Remove(this);
				parentField = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
				localScl = value == null ? s : Divide(s, value.lossyScale);
			}
		}
		internal void Attach(Transform p) { parentField = p; p.children.Add(this); }

		public Transform root { get { return parentField == null ? this : parentField.root; } }
		public Transform GetChild(int i) { return children[i]; }

		public Vector3 position
		{
			get { return parentField == null ? localPos : parentField.TransformPoint(localPos); }
			set { localPos = parentField == null ? value : parentField.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parentField == null ? localRot : parentField.rotation * localRot; }
			set { localRot = parentField == null ? value : Quaternion.Inverse(parentField.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale { get { return parentField == null ? localScl : Vector3.Scale(parentField.lossyScale, localScl); } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 local = localPos + localRot * Vector3.Scale(localScl, p);
			return parentField == null ? local : parentField.TransformPoint(local);
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 local = parentField == null ? p : parentField.InverseTransformPoint(p);
			return Divide(Quaternion.Inverse(localRot) * (local - localPos), localScl);
		}
		static Vector3 Divide(Vector3 a, Vector3 b)
		{
			return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
		}

		// Moves along the object's own axes.
		public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 point) { rotation = Quaternion.LookRotation(point - position); }
	}
}
