// Stand-in for UnityEngine's services: Time, Input, Screen, Application, PlayerPrefs, Debug, WWW, the
// orthographic Camera, box-collider physics, IMGUI (recorded, not drawn) and plain audio and textures.
// Nothing is drawn and no sound is played; the host (Player) feeds input and advances time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum KeyCode { None, Backspace, Return, Escape, Space }
	public enum RuntimePlatform { WindowsPlayer, OSXPlayer, LinuxPlayer, IPhonePlayer, Android }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Time
	{
		public const float frame = 1f / 60f;
		public static float time, deltaTime, realtimeSinceStartup;
		public static float timeScale = 1;
		/// <summary>
		/// Unity smooths this value over recent frames; here it is the latest deltaTime unchanged.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
		// Each frame advances real time by 1/60 s and game time by that times timeScale.
		internal static void Advance()
		{
			realtimeSinceStartup += frame;
			deltaTime = frame * timeScale;
			time += deltaTime;
		}
	}

	public static class Input
	{
		internal static Vector3 pointer;
		internal static bool held, down, up;
		internal static readonly List<Touch> touches = new List<Touch>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static string typed = "";
		public static Vector3 mousePosition { get { return pointer; } }
		/// <summary>
		/// Only button 0 is ever reported; buttons 1 and 2 always read false here, unlike Unity.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static string inputString { get { return typed; } }
	}

	public static class Screen
	{
		static int w = 1024, h = 768;
		public static int width { get { return w; } }
		public static int height { get { return h; } }
		public static bool fullScreen;
		/// <summary>
		/// The new size takes effect at once here; Unity applies a resolution change when the
		/// current frame ends.
		/// </summary>
		public static void SetResolution(int width, int height, bool full) { w = width; h = height; fullScreen = full; }
	}

	public static class Application
	{
		internal static string levelToLoad;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static int targetFrameRate = -1;
		internal static string openedUrl;
		internal static bool quit;
		// Loading happens at the end of the frame.
		public static void LoadLevel(string name) { levelToLoad = name; }
		public static void LoadLevel(int index) { levelToLoad = Player.scenes[index].Key; }
		// No browser here: the address is printed and kept.
		public static void OpenURL(string url) { openedUrl = url; Console.WriteLine("OpenURL " + url); }
		public static void Quit() { quit = true; }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> values;
		static string loadedFrom;

		static Dictionary<string, JsonElement> Values()
		{
			if (values == null || loadedFrom != Player.PrefsPath)
			{
				loadedFrom = Player.PrefsPath;
				values = File.Exists(loadedFrom) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(loadedFrom)) : new Dictionary<string, JsonElement>();
			}
			return values;
		}
		static void Set(string key, object value)
		{
			Values()[key] = JsonSerializer.SerializeToElement(value);
			File.WriteAllText(loadedFrom, JsonSerializer.Serialize(values));
		}
		static JsonElement? Get(string key, JsonValueKind kind)
		{
			JsonElement e;
			return Values().TryGetValue(key, out e) && e.ValueKind == kind ? e : (JsonElement?)null;
		}
		public static int GetInt(string key) { JsonElement? e = Get(key, JsonValueKind.Number); return e.HasValue && e.Value.TryGetInt32(out int i) ? i : 0; }
		public static float GetFloat(string key) { JsonElement? e = Get(key, JsonValueKind.Number); return e.HasValue ? e.Value.GetSingle() : 0f; }
		public static string GetString(string key) { JsonElement? e = Get(key, JsonValueKind.String); return e.HasValue ? e.Value.GetString() : ""; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static void DeleteAll() { Values().Clear(); File.Delete(loadedFrom); }
	}

	public static class Debug
	{
		public static void Log(object message) { Player.Log.WriteLine(message); }
		/// <summary>
		/// Draws nothing here; Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	// A real HTTP GET in the background.
	public class WWW
	{
		static readonly HttpClient http = new HttpClient();
		readonly Task fetch;
		public byte[] bytes;
		public string error;

		public WWW(string url)
		{
			fetch = Task.Run(async () =>
			{
				try { bytes = await http.GetByteArrayAsync(url); }
				catch (Exception e) { error = e.Message; }
			});
		}
		public bool isDone { get { return fetch.IsCompleted; } }

		// The size is read from the PNG header; anything else gives no texture.
		public Texture2D texture
		{
			get
			{
				if (bytes == null || bytes.Length < 24 || bytes[1] != 'P' || bytes[2] != 'N' || bytes[3] != 'G') return null;
				return new Texture2D(BigEndian(bytes, 16), BigEndian(bytes, 20));
			}
		}
		static int BigEndian(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }
	}

	public class Texture : Object
	{
		public int width, height;
	}
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
	public class Material { public Texture mainTexture; }
	public class AudioClip : Object { }

	public class Renderer : Behaviour
	{
		public Material material = new Material();
		/// <summary>
		/// Unity reports whether any camera sees the renderer; here it is true whenever the
		/// renderer is enabled and its object is active.
		/// </summary>
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class GUITexture : Behaviour { public Rect pixelInset; }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;
		/// <summary>
		/// Nothing plays, so isPlaying stays true until Stop; in Unity it turns false when the clip
		/// ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		/// <summary>
		/// Empty here; Unity plays the clip once without changing the source's clip.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { }
	}

	// Orthographic: a screen point maps to a world point on the camera's plane, and rays run along
	// the camera's forward axis.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Scene.objects)
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() && go.GetComponent<Camera>().enabled) return go.GetComponent<Camera>();
				return null;
			}
		}

		float UnitsPerPixel { get { return orthographicSize * 2 / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float k = UnitsPerPixel;
			return transform.position + transform.right * ((p.x - Screen.width / 2f) * k) + transform.up * ((p.y - Screen.height / 2f) * k) + transform.forward * p.z;
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 d = p - transform.position;
			float k = UnitsPerPixel;
			return new Vector3(Vector3.Dot(d, transform.right) / k + Screen.width / 2f, Vector3.Dot(d, transform.up) / k + Screen.height / 2f, Vector3.Dot(d, transform.forward));
		}
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), transform.forward); }
	}

	public class Collider : Behaviour { }

	// An axis-aligned box at the object's world position, scaled by its lossy scale.
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal void Box(out Vector3 min, out Vector3 max)
		{
			// The object's rotation is never used, so the box stays axis-aligned; Unity's
			// BoxCollider turns with its transform.
			Vector3 s = transform.lossyScale;
			Vector3 c = transform.position + Vector3.Scale(center, s);
			Vector3 half = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) / 2;
			min = c - half;
			max = c + half;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public struct ContactPoint { public Vector3 point, normal; }
	public class Collision { public ContactPoint[] contacts; }

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity); }

		// The nearest active collider that the ray enters; a collider holding the ray's origin is skipped.
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			float best = maxDistance;
			foreach (GameObject go in Scene.objects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					BoxCollider box = c as BoxCollider;
					if (box == null || !box.enabled) continue;
					Vector3 min, max, normal = Vector3.zero;
					box.Box(out min, out max);
					float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
					bool inside = true, missed = false;
					for (int a = 0; a < 3 && !missed; a++)
					{
						float o = ray.origin[a], d = ray.direction[a];
						if (o < min[a] || o > max[a]) inside = false;
						if (Math.Abs(d) < 1e-9f) { missed = o < min[a] || o > max[a]; continue; }
						float t1 = (min[a] - o) / d, t2 = (max[a] - o) / d;
						if (Math.Min(t1, t2) > enter) { enter = Math.Min(t1, t2); normal = Vector3.zero; normal[a] = -Math.Sign(d); }
						exit = Math.Min(exit, Math.Max(t1, t2));
					}
					if (missed || inside || enter > exit || enter < 0 || enter >= best) continue;
					best = enter;
					hit.point = ray.GetPoint(enter);
					hit.normal = normal;
					hit.distance = enter;
					hit.collider = box;
				}
			}
			return hit.collider != null;
		}

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit)
		{
			return Raycast(new Ray(start, end - start), out hit, Vector3.Distance(start, end));
		}
	}

	public class Collider2D : Behaviour { }
	public class BoxCollider2D : Collider2D { public Vector2 size = new Vector2(1, 1); }
	public struct RaycastHit2D { public Collider2D collider; }

	public static class Physics2D
	{
		// With a zero direction: the box collider that holds the point.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			// The direction is never read: the first enabled collider in scene order whose box
			// holds the origin is returned, ignoring rotation, whereas Unity casts along a
			// non-zero direction and reports the nearest hit along it.
			foreach (GameObject go in Scene.objects)
			{
				BoxCollider2D box = go.GetComponent<BoxCollider2D>();
				if (box == null || !box.enabled || !go.activeInHierarchy) continue;
				Vector3 p = box.transform.position, s = box.transform.lossyScale;
				if (Math.Abs(origin.x - p.x) <= Math.Abs(box.size.x * s.x) / 2 && Math.Abs(origin.y - p.y) <= Math.Abs(box.size.y * s.y) / 2)
					return new RaycastHit2D { collider = box };
			}
			return new RaycastHit2D();
		}
	}

	public class GUIStyle { }
	public class GUIContent
	{
		public string text;
		public GUIContent(string text) { this.text = text; }
	}

	public static class GUIUtility
	{
		public static int hotControl;
		internal static int keyboardControl;
	}

	// What OnGUI drew in a frame: kind, rect and text of each call.
	public class GuiItem
	{
		public string kind, text;
		public Rect rect;
		public override string ToString() { return kind + " " + rect + " \"" + text + "\""; }
	}

	// IMGUI: calls are recorded; a Button is true on the frame the mouse is released inside it after a
	// press inside it; a TextField takes typed text while it has focus. GUI y runs down from the top.
	public static class GUI
	{
		internal static List<GuiItem> drawn = new List<GuiItem>(), lastDrawn = new List<GuiItem>();
		static int controlId;

		internal static void Begin() { drawn = new List<GuiItem>(); controlId = 0; }
		internal static void End()
		{
			lastDrawn = drawn;
			if (!Input.held) GUIUtility.hotControl = 0;
		}

		static Vector2 Pointer { get { return new Vector2(Input.pointer.x, Screen.height - Input.pointer.y); } }
		static void Draw(string kind, Rect rect, string text) { drawn.Add(new GuiItem { kind = kind, rect = rect, text = text }); }

		public static void Label(Rect rect, string text) { Draw("Label", rect, text); }
		/// <summary>
		/// The style is ignored here, as in every GUI call that takes one; Unity uses it to draw
		/// the control.
		/// </summary>
		public static void Label(Rect rect, string text, GUIStyle style) { Draw("Label", rect, text); }
		public static void Label(Rect rect, GUIContent content) { Draw("Label", rect, content.text); }
		public static void Box(Rect rect, string text) { Draw("Box", rect, text); }
		public static void Box(Rect rect, GUIContent content) { Draw("Box", rect, content.text); }

		public static bool Button(Rect rect, Texture image, GUIStyle style) { return Button(rect, image == null ? "" : image.name); }
		public static bool Button(Rect rect, string text, GUIStyle style) { return Button(rect, text); }
		public static bool Button(Rect rect, string text)
		{
			int id = ++controlId;
			Draw("Button", rect, text);
			if (Input.down && rect.Contains(Pointer)) GUIUtility.hotControl = id;
			if (!Input.up || GUIUtility.hotControl != id) return false;
			GUIUtility.hotControl = 0;
			return rect.Contains(Pointer);
		}

		public static string TextField(Rect rect, string text, GUIStyle style) { return TextField(rect, text); }
		public static string TextField(Rect rect, string text)
		{
			int id = ++controlId;
			text = text ?? "";
			if (Input.down) { if (rect.Contains(Pointer)) GUIUtility.keyboardControl = id; else if (GUIUtility.keyboardControl == id) GUIUtility.keyboardControl = 0; }
			if (GUIUtility.keyboardControl == id)
				foreach (char ch in Input.typed) text = ch == '\b' ? text.Substring(0, Math.Max(0, text.Length - 1)) : text + ch;
			Draw("TextField", rect, text);
			return text;
		}
	}
}
