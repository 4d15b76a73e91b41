// Stand-in for the Unity engine's built-in components the scripts use: the legacy GUI elements,
// textures and fonts, renderers, the camera, physics bodies and the sound device. Nothing is drawn
// or heard; every value the scripts set or read is kept.
using System;
using System.IO;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Font : Object
	{
		public Font(string name) { this.name = name; }
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		// The object's viewport position times the screen size, plus the pixel inset.
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Font font;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class LineRenderer : Renderer
	{
		internal Vector3[] points = new Vector3[0];
		public void SetVertexCount(int count) { Array.Resize(ref points, count); }
		public void SetPosition(int index, Vector3 position) { points[index] = position; }
	}

	public class TrailRenderer : Renderer
	{
		public float time;
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		public static Camera main
		{
			get {
				foreach (GameObject o in Player.objects) {
					Camera c = o.GetComponent<Camera>();
					if (c && o.activeInHierarchy) return c;
				}
				return null;
			}
		}
		public static Camera mainCamera { get { return main; } }

		// x and y in screen pixels, z the distance in front of the camera.
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float tan = Mathf.Sin(fieldOfView * 0.5f * Mathf.Deg2Rad) / Mathf.Cos(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float aspect = (float)Screen.width / Screen.height;
			Vector3 local = new Vector3((p.x / Screen.width * 2 - 1) * tan * aspect * p.z, (p.y / Screen.height * 2 - 1) * tan * p.z, p.z);
			return transform.position + transform.rotation * local;
		}
	}

	public sealed class Mesh : Object
	{
		public Bounds bounds;
	}

	public sealed class MeshFilter : Component
	{
		public Mesh mesh;
	}

	// A box of the given world size around the object.
	public class Collider : Component
	{
		internal Vector3 size;
		public Bounds bounds { get { return new Bounds(transform.position, size); } }
	}

	public sealed class Collision
	{
		public GameObject gameObject;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public bool isKinematic;
		internal Vector3 force;
		internal bool sleeping;
		Vector3 v;

		public Vector3 velocity { get { return v; } set { v = value; sleeping = false; } }
		public void AddForce(float x, float y, float z) { force += new Vector3(x, y, z); }
		public void Sleep() { v = Vector3.zero; sleeping = true; }
	}

	public sealed class AudioClip : Object
	{
		public float length;
		internal AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	// The sound device is a stand-in: a source only keeps whether it plays, is paused or muted.
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, mute;
		internal bool paused;
		internal float played;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; paused = false; played = 0; }
		public void Stop() { isPlaying = false; paused = false; }
		public void Pause() { if (isPlaying) paused = true; }
		public void UnPause() { paused = false; }

		internal void Advance(float seconds)
		{
			if (!isPlaying || paused) return;
			played += seconds;
			if (!loop && clip != null && played >= clip.length) isPlaying = false;
		}
	}

	public static class Resources
	{
		// Loads the placeholder art under the Resources folder beside the program; null when no
		// file has that path, as the engine answers.
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file)) return null;
			byte[] png = File.ReadAllBytes(file);
			int w = png.Length > 24 ? (png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19]) : 0;
			int h = png.Length > 24 ? (png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23]) : 0;
			return new Texture2D(w, h) { name = path };
		}
	}
}
