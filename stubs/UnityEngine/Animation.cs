// Stand-in for Unity 4's animation and audio components (UnityEngine). A clip plays its curve
// into transform.localPosition.x, the one property the scripts animate; Animator has no state
// machine and logs its triggers; AudioSource keeps whether it plays.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip> ();
		AnimationClip playing;
		float time;

		public void AddClip (AnimationClip clip, string newName) { clips [newName] = clip; }

		public void Play (string animation)
		{
			playing = clips [animation];
			time = 0;
		}

		internal void Step (float seconds)
		{
			if (playing == null)
				return;
			time += seconds;
			Vector3 position = transform.localPosition;
			position.x = playing.curve.Evaluate (time);
			transform.localPosition = position;
			if (time >= playing.curve.end)
				playing = null;
		}
	}

	public class AnimationClip
	{
		internal AnimationCurve curve;

		public void SetCurve (string relativePath, Type type, string propertyName, AnimationCurve curve) { this.curve = curve; }
	}

	public class AnimationCurve
	{
		float start, valueStart, valueEnd;
		internal float end;

		public static AnimationCurve Linear (float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			return new AnimationCurve { start = timeStart, valueStart = valueStart, end = timeEnd, valueEnd = valueEnd };
		}

		public float Evaluate (float time)
		{
			return valueStart + (valueEnd - valueStart) * Math.Clamp ((time - start) / (end - start), 0, 1);
		}
	}

	public class Animator : Behaviour
	{
		public void SetTrigger (string name) { Debug.Log ("Animator " + gameObject.name + " trigger " + name); }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }

		public void Stop () { isPlaying = false; }
	}
}
