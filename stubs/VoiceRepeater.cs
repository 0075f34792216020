// Replacement for the microphone voice repeater asset: the microphone is a device, so the host hands
// in its samples with Hear(); loud chunks are kept and replayed, one a frame, once a quiet chunk follows.
using System;
using System.Collections.Generic;
using UnityEngine;

public class VoiceRepeater : MonoBehaviour
{
	/// <summary>A chunk whose loudest sample reaches this is kept for the replay.</summary>
	public float threshold = 0.1f;

	Action startListen, startTalking, endTalking;
	Action<float> talking, talkingLevelMute;
	bool listening;
	bool replaying;
	readonly List<float> kept = new List<float>();
	int next;

	public void RegisterStartListen(Action callback) { startListen += callback; }
	public void RegisterStartTalking(Action callback) { startTalking += callback; }
	public void RegisterEndTalking(Action callback) { endTalking += callback; }
	public void UnRegisterEndTalking(Action callback) { endTalking -= callback; }
	public void RegisterTalking(Action<float> callback) { talking += callback; }
	public void RegisterTalkingLevelMute(Action<float> callback) { talkingLevelMute += callback; }

	public void StartTalking(string device, int frequency)
	{
		listening = true;
		if (startListen != null)
			startListen();
	}

	public void StopTalking()
	{
		listening = false;
		replaying = false;
		kept.Clear();
		next = 0;
	}

	/// <summary>One chunk of microphone samples.</summary>
	public void Hear(float[] samples)
	{
		if (!listening || replaying)
			return;
		float level = 0;
		foreach (float sample in samples)
			level = Math.Max(level, Math.Abs(sample));
		if (level >= threshold)
			kept.Add(level);
		else if (kept.Count > 0)
			replaying = true;
		else if (talkingLevelMute != null)
			talkingLevelMute(level);
	}

	void Update()
	{
		if (!replaying)
			return;
		if (next == 0 && startTalking != null)
			startTalking();
		if (talking != null)
			talking(kept[next]);
		if (++next < kept.Count)
			return;
		StopTalking();
		listening = true;
		if (endTalking != null)
			endTalking();
	}
}
