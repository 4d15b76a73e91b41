// The screen as text: the visible texts, the numbers ShowNum and UIUtil draw, the visible images
// with their textures (top of the screen first), then the 3D view, the camera, the trails and the
// sounds playing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class ScreenText
{
	/// <summary>
	/// Two decimals in the invariant culture, so 1.5 prints as "1.50" whatever the device's locale.
	/// </summary>
	static string F(float f) { return f.ToString("F2", CultureInfo.InvariantCulture); }
	static string F(Vector3 v) { return "(" + F(v.x) + ", " + F(v.y) + ", " + F(v.z) + ")"; }

	static bool OnScreen(Rect r)
	{
		// A rect with positive size counts when it overlaps the screen even partly: one spanning x
		// from -10 to 5 passes.
		return r.xMax > 0 && r.yMax > 0 && r.xMin < Screen.width && r.yMin < Screen.height && r.width > 0 && r.height > 0;
	}

	// A glyph UIUtil drew: a child named "num" and its character.
	static bool IsGlyph(GameObject o)
	{
		// The name must be exactly four characters, so "num7" passes and "number" fails. The
		// object also needs a parent and a GUITexture.
		return o.name.Length == 4 && o.name.StartsWith("num") && o.transform.parent != null && o.guiTexture;
	}

	static GameObject Visible(string name)
	{
		// The first match in Player.objects order wins. It must be active in the hierarchy with an
		// enabled GUITexture or GUIText.
		foreach (GameObject o in Player.objects)
			if (o.name == name && o.activeInHierarchy && ((o.guiTexture && o.guiTexture.enabled) || (o.guiText && o.guiText.enabled)))
				return o;
		return null;
	}

	internal static Vector2? Centre(string name)
	{
		GameObject o = Visible(name);
		if (o == null) return null;
		// For an image, the result is the centre of its screen rect in pixels.
		if (o.guiTexture) {
			Rect r = o.guiTexture.GetScreenRect();
			return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		}
		// A GUIText position is in viewport units, so scaling gives pixels: (0.5, 0.25) on an 800
		// by 600 screen is (400, 150).
		Vector3 p = o.transform.position;
		return new Vector2(p.x * Screen.width, p.y * Screen.height);
	}

	internal static void Print()
	{
		Console.WriteLine("--- screen at " + F(Time.time) + " s: " + GameState.getState() + ", " + HelpState.getState() + ", " + GameMode.GetGameMode());
		var lines = new List<KeyValuePair<Vector2, string>>();
		foreach (GameObject o in Player.objects.ToArray()) {
			// Glyphs are skipped here because their parent prints them, joining its glyph
			// children's characters in child order into one number.
			if (!o.activeInHierarchy || IsGlyph(o)) continue;
			var glyphs = new List<Rect>();
			string digits = "";
			foreach (Transform t in o.transform)
				if (IsGlyph(t.gameObject) && t.gameObject.activeInHierarchy) {
					glyphs.Add(t.gameObject.guiTexture.GetScreenRect());
					digits += t.gameObject.name[3];
				}
			// The number is placed at its first glyph and is dropped when that glyph is off
			// screen.
			if (glyphs.Count > 0 && OnScreen(glyphs[0]))
				lines.Add(new KeyValuePair<Vector2, string>(glyphs[0].position(), "number " + o.name + " " + digits));
			GUITexture g = o.guiTexture;
			if (g && g.enabled && g.texture && OnScreen(g.GetScreenRect()))
				lines.Add(new KeyValuePair<Vector2, string>(g.GetScreenRect().position(), "image  " + o.name + " " + g.texture.name + " [" + g.GetScreenRect() + "]"));
			GUIText text = o.guiText;
			Vector3 p = o.transform.position;
			// Texts count only while their viewport position lies within 0 to 1. Newlines are
			// escaped so each entry stays on one output line.
			if (text && text.enabled && !string.IsNullOrEmpty(text.text) && p.x >= 0 && p.x <= 1 && p.y >= 0 && p.y <= 1)
				lines.Add(new KeyValuePair<Vector2, string>(new Vector2(p.x * Screen.width, p.y * Screen.height),
					"text   " + o.name + " \"" + text.text.Replace("\n", "\\n") + "\"" + (text.font != null ? " " + text.font.name : "")));
		}
		// Screen y grows upward, so sorting by descending y and then ascending x lists entries
		// from the top left in reading order.
		foreach (var line in lines.OrderByDescending(l => l.Key.y).ThenBy(l => l.Key.x)) Console.WriteLine("  " + line.Value);

		foreach (GameObject o in Player.objects) {
			if (!o.activeInHierarchy) continue;
			Renderer r = o.renderer;
			// The exact type test keeps plain Renderer components only, not subclasses. Objects
			// lower than y -5 are left out.
			if (r && r.enabled && r.GetType() == typeof(Renderer) && o.transform.position.y > -5) {
				string about = "  object " + o.name + " at " + F(o.transform.position);
				Vector3 e = o.transform.eulerAngles;
				if (e.x != 0 || e.y != 0 || e.z != 0) about += " turned " + F(e);
				if (r.material.mainTexture) about += " " + r.material.mainTexture.name;
				Animation a = o.animation;
				if (a) foreach (AnimationState s in a.states.Values) if (s.playing) about += " playing " + s.name;
				Console.WriteLine(about);
			}
			LineRenderer line = o.GetComponent<LineRenderer>();
			if (line && line.points.Length > 0) Console.WriteLine("  trail  " + o.name + " " + line.points.Length + " points");
			TrailRenderer trail = o.GetComponent<TrailRenderer>();
			if (trail && trail.time > 0) Console.WriteLine("  trail  " + o.name + " ball trail " + F(trail.time) + " s");
			Rigidbody body = o.rigidbody;
			if (body && !body.isKinematic && body.velocity.sqrMagnitude > 0) Console.WriteLine("  moving " + o.name + " " + F(body.velocity));
			if (o.GetComponent<Camera>()) {
				Vector3 e = o.transform.eulerAngles;
				Console.WriteLine("  camera at " + F(o.transform.position) + " yaw " + F(e.y) + " pitch " + F(e.x));
			}
			// Every playing AudioSource on the object is listed, with paused or muted marked.
			foreach (Component c in o.components) {
				AudioSource s = c as AudioSource;
				if (s != null && s.isPlaying)
					Console.WriteLine("  sound  " + s.clip.name + (s.paused ? " (paused)" : "") + (s.mute ? " (muted)" : ""));
			}
		}
	}

	/// <summary>
	/// This is the rect's top-left corner, since screen y counts from the bottom: x 10, y 100 and
	/// height 50 give (10, 150).
	/// </summary>
	static Vector2 position(this Rect r) { return new Vector2(r.x, r.y + r.height); }
}
