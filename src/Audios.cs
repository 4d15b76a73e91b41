using UnityEngine;

/// <summary>
/// The game's sounds: one clip per AUDIO_NAME, each on its own source. The menu music and the
/// pitch's environment loop are the music group and loop; the rest are effects played once. It
/// hands itself to AudioController when it wakes and starts from the saved switches.
/// </summary>
public class Audios : MonoBehaviour {
	// Indexed by AUDIO_NAME.
	public AudioClip[] clips;
	private AudioSource[] sources;

	void Awake () {
		sources = new AudioSource[clips.Length];
		for (int i = 0; i < clips.Length; i++) {
			sources[i] = gameObject.AddComponent<AudioSource>();
			sources[i].clip = clips[i];
			sources[i].loop = isMusic(i);
		}
		AudioController.init(this);
		if (!GameData.readMusic()) {
			turnOffMusic();
		}
		if (!GameData.readSound()) {
			turnOffEffect();
		}
	}

	private bool isMusic(int index) {
		return index == (int)AUDIO_NAME.Music_Menu || index == (int)AUDIO_NAME.Environment;
	}

	private void setMute(bool music, bool mute) {
		for (int i = 0; i < sources.Length; i++) {
			if (isMusic(i) == music) {
				sources[i].mute = mute;
			}
		}
	}

	public void playSound(AUDIO_NAME soundType) {
		sources[(int)soundType].Play();
	}

	public void stopSound(AUDIO_NAME soundType) {
		sources[(int)soundType].Stop();
	}

	public void stopAllSounds() {
		foreach (AudioSource source in sources) {
			source.Stop();
		}
	}

	public void turnOffMusic() {
		setMute(true, true);
	}

	public void turnOnMusic() {
		setMute(true, false);
	}

	public void turnOffEffect() {
		setMute(false, true);
	}

	public void turnOnEffect() {
		setMute(false, false);
	}

	public void pauseSounds() {
		foreach (AudioSource source in sources) {
			source.Pause();
		}
	}

	public void resumeSounds() {
		foreach (AudioSource source in sources) {
			source.UnPause();
		}
	}
}
