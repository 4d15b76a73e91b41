// Stand-in for the Unity engine's legacy animation: named clips with a length and events, played
// on scaled time times the state's speed. An event calls its method on the object as SendMessage
// does. Curves on the object's own localPosition are applied; other curves are only kept.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity, which also has Clamp, PingPong and ClampForever, this stub has only these
	/// three wrap modes, and only Loop changes how Advance behaves.
	/// </summary>
	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }
	public enum QueueMode { CompleteOthers = 0 }

	public struct Keyframe
	{
		public float time, value;
		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	public sealed class AnimationCurve
	{
		internal readonly Keyframe[] keys;
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

		// Straight lines between the keys, held flat beyond the first and last.
		internal float Evaluate(float t)
		{
			if (keys.Length == 0) return 0;
			if (t <= keys[0].time) return keys[0].value;
			for (int i = 1; i < keys.Length; i++) {
				if (t <= keys[i].time) {
					float span = keys[i].time - keys[i - 1].time;
					float f = span > 0 ? (t - keys[i - 1].time) / span : 1;
					return keys[i - 1].value + (keys[i].value - keys[i - 1].value) * f;
				}
			}
			return keys[keys.Length - 1].value;
		}
	}

	public sealed class AnimationEvent
	{
		public float time;
		public string functionName;
	}

	public sealed class AnimationClip : Object
	{
		/// <summary>
		/// In Unity an AnimationClip's length is read-only and comes from its curves, but here it
		/// is a plain field that starts at one second.
		/// </summary>
		public float length = Animation.DEFAULT_LENGTH;
		public WrapMode wrapMode;
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
		internal readonly Dictionary<string, AnimationCurve> curves = new Dictionary<string, AnimationCurve>();

		public void AddEvent(AnimationEvent e) { events.Add(e); }

		public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
		{
			curves[relativePath + "|" + type.Name + "|" + propertyName] = curve;
		}

		public void ClearCurves() { curves.Clear(); }
	}

	public sealed class AnimationState
	{
		public AnimationClip clip;
		public float speed = 1, time;
		public int layer;
		public string name;
		internal bool playing;
	}

	public sealed class Animation : Behaviour
	{
		internal const float DEFAULT_LENGTH = 1f;
		internal readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		readonly Queue<string> queued = new Queue<string>();
		public AnimationClip clip;
		public WrapMode wrapMode;

		// A clip the scene did not define plays for the default length.
		public AnimationState this[string name]
		{
			get {
				AnimationState state;
				// Unity's indexer gives null for a name with no clip, and Play with such a name
				// returns false, but here the lookup makes and stores a new state, so Play always
				// succeeds.
				if (!states.TryGetValue(name, out state)) {
					state = new AnimationState { name = name, clip = new AnimationClip { name = name } };
					states[name] = state;
				}
				return state;
			}
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			clip.name = newName;
			AnimationState old;
			states[newName] = new AnimationState { name = newName, clip = clip, layer = states.TryGetValue(newName, out old) ? old.layer : 0 };
		}

		internal Animation Copy()
		{
			var copy = new Animation { clip = clip, wrapMode = wrapMode, enabled = enabled };
			foreach (AnimationState s in states.Values) copy.AddClip(s.clip, s.name);
			return copy;
		}

		public bool isPlaying
		{
			get {
				foreach (AnimationState s in states.Values) if (s.playing) return true;
				return false;
			}
		}

		public bool Play() { return Play(clip != null ? clip.name : null); }

		public bool Play(string name)
		{
			if (name == null) return false;
			AnimationState state = this[name];
			foreach (AnimationState other in states.Values)
				if (other.layer == state.layer) other.playing = false;
			state.time = 0;
			state.playing = true;
			Sample(state);
			return true;
		}

		/// <summary>
		/// The mode argument is ignored, and only CompleteOthers exists here, whereas Unity's
		/// QueueMode also has PlayNow.
		/// </summary>
		public AnimationState PlayQueued(string name, QueueMode mode)
		{
			if (!isPlaying && queued.Count == 0) Play(name);
			else queued.Enqueue(name);
			return this[name];
		}

		public void Stop()
		{
			foreach (AnimationState s in states.Values) s.playing = false;
			queued.Clear();
		}

		public void Stop(string name) { this[name].playing = false; }

		internal void Advance(float deltaTime)
		{
			foreach (AnimationState state in new List<AnimationState>(states.Values)) {
				if (!state.playing) continue;
				bool loop = (state.clip.wrapMode != WrapMode.Default ? state.clip.wrapMode : wrapMode) == WrapMode.Loop;
				float length = state.clip.length, from = state.time, to = from + deltaTime * state.speed;
				bool withFrom = from == 0;
				while (true) {
					state.time = Math.Min(to, length);
					Sample(state);
					Fire(state, from, state.time, withFrom);
					if (to < length || !state.playing) break;
					if (!loop || length <= 0) { state.playing = false; break; }
					to -= length;
					from = 0;
					withFrom = true;
				}
			}
			if (queued.Count > 0 && !isPlaying) Play(queued.Dequeue());
		}

		// Events in (from, to], and at from itself when a lap starts there.
		void Fire(AnimationState state, float from, float to, bool withFrom)
		{
			foreach (AnimationEvent e in state.clip.events.ToArray())
				if (state.playing && (e.time > from || (withFrom && e.time == from)) && e.time <= to)
					gameObject.SendMessage(e.functionName);
		}

		void Sample(AnimationState state)
		{
			if (state.clip.curves.Count == 0) return;
			Vector3 p = transform.localPosition;
			AnimationCurve c;
			if (state.clip.curves.TryGetValue("|Transform|localPosition.x", out c)) p.x = c.Evaluate(state.time);
			if (state.clip.curves.TryGetValue("|Transform|localPosition.y", out c)) p.y = c.Evaluate(state.time);
			if (state.clip.curves.TryGetValue("|Transform|localPosition.z", out c)) p.z = c.Evaluate(state.time);
			transform.localPosition = p;
		}
	}
}
