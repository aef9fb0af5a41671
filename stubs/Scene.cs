// Stand-in for the Unity engine's scene bookkeeping: the live objects, the lifecycle (Awake, OnEnable,
// Start, Update, LateUpdate, OnGUI, coroutines), Instantiate's cloning, Destroy at the end of the frame
// and level loading. The host (Player) drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Scene
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
		static readonly List<GameObject> pending = new List<GameObject>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static int batch;

		internal static void Register(GameObject go)
		{
			objects.Add(go);
			if (batch > 0) pending.Add(go);
		}

		// Objects made inside a batch get their Awake and OnEnable once the batch is complete.
		internal static void Batch(Action build)
		{
			batch++;
			try { build(); }
			finally { EndBatch(); }
		}
		static void EndBatch()
		{
			if (--batch > 0) return;
			List<GameObject> made = new List<GameObject>(pending);
			pending.Clear();
			foreach (GameObject go in made) WakeObject(go);
		}

		static void WakeObject(GameObject go)
		{
			if (go.destroyed || go.prefab || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) Wake((MonoBehaviour)c);
		}

		internal static void Wake(MonoBehaviour m)
		{
			if (!m.awoken) { m.awoken = true; Call(m, "Awake"); }
			if (m.enabled && !m.enabledCalled && !m.destroyed && m.gameObject.activeInHierarchy) { m.enabledCalled = true; Call(m, "OnEnable"); }
		}

		internal static void Activated(GameObject go)
		{
			if (go.prefab) return;
			if (batch > 0) { pending.AddRange(Tree(go)); return; }
			foreach (GameObject child in Tree(go)) WakeObject(child);
		}

		internal static void Deactivating(GameObject go)
		{
			foreach (GameObject child in Tree(go))
				foreach (Component c in child.components)
					if (c is MonoBehaviour) ((MonoBehaviour)c).enabledCalled = false;
		}

		internal static List<GameObject> Tree(GameObject go)
		{
			List<GameObject> all = new List<GameObject> { go };
			for (int i = 0; i < all.Count; i++)
				foreach (Transform t in all[i].transform.children) all.Add(t.gameObject);
			return all;
		}

		// Methods are found by name at any access level, in the class or its bases.
		static MethodInfo Find(Type type, string name, int parameters)
		{
			string key = type.FullName + "." + name + parameters;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length == parameters) { found = mi; break; }
			methods[key] = found;
			return found;
		}

		internal static object Call(MonoBehaviour m, string name, params object[] args)
		{
			MethodInfo mi = Find(m.GetType(), name, args.Length);
			if (mi == null) return null;
			try { return mi.Invoke(m, args); }
			catch (TargetInvocationException e)
			{
				Exception inner = e.InnerException ?? e;
				Player.Errors.Add(m.GetType().Name + "." + name + ": " + inner);
				Console.Error.WriteLine(inner.GetType().Name + " in " + m.GetType().Name + "." + name + ": " + inner.Message);
				return null;
			}
		}

		internal static void Send(GameObject go, string name, object value)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour m = c as MonoBehaviour;
				if (m == null || m.destroyed) continue;
				// When no component has the method, nothing happens in this stub. Unity's
				// SendMessage by default logs an error that the message had no receiver.
				if (Find(m.GetType(), name, 1) != null) Call(m, name, value);
				else Call(m, name);
			}
		}

		static bool Live(MonoBehaviour m) { return !m.destroyed && m.enabled && m.gameObject.activeInHierarchy && !m.gameObject.prefab; }

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		internal static void Frame()
		{
			Time.Advance();
			foreach (MonoBehaviour m in Behaviours())
			{
				if (!Live(m) || m.started || !m.awoken) continue;
				m.started = true;
				IEnumerator routine = Call(m, "Start") as IEnumerator;
				if (routine != null && Step(m, routine)) coroutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(m, routine));
			}
			foreach (string phase in new[] { "Update", "LateUpdate" })
				foreach (MonoBehaviour m in Behaviours())
					if (Live(m) && m.started) Call(m, phase);
			foreach (KeyValuePair<MonoBehaviour, IEnumerator> co in coroutines.ToArray())
			{
				WWW waiting = co.Value.Current as WWW;
				// Any yielded value other than a WWW resumes on the next frame in this stub,
				// WaitForSeconds included, whereas Unity waits out the seconds. Coroutines also
				// step after LateUpdate rather than between Update and LateUpdate.
				if (co.Key.destroyed || (waiting == null || waiting.isDone) && !Step(co.Key, co.Value)) coroutines.Remove(co);
			}
			GUI.Begin();
			foreach (MonoBehaviour m in Behaviours())
				if (Live(m) && m.started) Call(m, "OnGUI");
			GUI.End();
			DestroyQueued();
			if (Application.levelToLoad != null)
			{
				string level = Application.levelToLoad;
				Application.levelToLoad = null;
				Load(level);
			}
		}

		static bool Step(MonoBehaviour m, IEnumerator routine)
		{
			try { return routine.MoveNext(); }
			catch (Exception e) { Player.Errors.Add(m.GetType().Name + " coroutine: " + e); return false; }
		}

		static void DestroyQueued()
		{
			foreach (Object o in destroyQueue.ToArray())
			{
				if (o is Component c) DestroyNow(c);
				else if (o != null) DestroyNow((GameObject)o);
			}
			destroyQueue.Clear();
		}

		internal static void DestroyNow(Component c)
		{
			// Neither this nor the GameObject overload calls OnDisable or OnDestroy, both of which
			// Unity calls on destroyed behaviours.
			c.destroyed = true;
			c.gameObject.components.Remove(c);
		}

		internal static void DestroyNow(GameObject go)
		{
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			foreach (GameObject child in Tree(go))
			{
				child.destroyed = true;
				foreach (Component c in child.components) c.destroyed = true;
				objects.Remove(child);
			}
		}

		// Every object not kept by DontDestroyOnLoad goes, then the scene is built.
		internal static void Load(string level)
		{
			int index = Player.scenes.FindIndex(s => s.Key == level);
			if (index < 0) throw new ArgumentException("Level '" + level + "' is not among the registered scenes");
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null && !go.keep) DestroyNow(go);
			Application.loadedLevel = index;
			Application.loadedLevelName = level;
			Batch(Player.scenes[index].Value);
			DestroyQueued();
		}

		// A copy of the whole hierarchy: components copied field by field, references into the copied
		// hierarchy pointed at the copy; Awake runs once the copy is complete.
		internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = null;
			Batch(() =>
			{
				copy = CloneTree(source, null, map);
				copy.name = source.name + "(Clone)";
				copy.transform.position = position;
				copy.transform.rotation = rotation;
				foreach (KeyValuePair<Object, Object> pair in map)
					if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			});
			return original is GameObject ? copy : map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name);
			go.tag = source.tag;
			go.activeField = source.activeField;
			map[source] = go;
			map[source.transform] = go.transform;
			if (parent != null) go.transform.Attach(parent);
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component made = (Component)Activator.CreateInstance(c.GetType());
				made.owner = go;
				if (c is Behaviour) ((Behaviour)made).enabled = ((Behaviour)c).enabled;
				go.components.Add(made);
				map[c] = made;
			}
			foreach (Transform child in source.transform.children) CloneTree(child.gameObject, go.transform, map);
			return go;
		}

		// Public fields are copied, as Unity copies serialized fields; arrays are copied too.
		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					f.SetValue(to, MapValue(f.GetValue(from), map));
		}

		static object MapValue(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			Object mapped;
			if (!ReferenceEquals(o, null)) return map.TryGetValue(o, out mapped) ? mapped : value;
			Array array = value as Array;
			if (array == null) return value;
			Array copy = (Array)array.Clone();
			for (int i = 0; i < copy.Length; i++) copy.SetValue(MapValue(copy.GetValue(i), map), i);
			return copy;
		}
	}
}
