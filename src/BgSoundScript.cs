/*
 * Keeps this object across scene loads and, each time it starts, hands background playback between
 * the sources on s_bg and s_bg2.
 */
using UnityEngine;

public class BgSoundScript : MonoBehaviour {
	void Start () {
		DontDestroyOnLoad (gameObject);

		// If both sources already play, nothing changes.
		if (!GameObject.Find ("s_bg").GetComponent<AudioSource> ().isPlaying)
		{
			GameObject.Find ("s_bg").GetComponent<AudioSource > ().Play ();
			GameObject.Find ("s_bg2").GetComponent<AudioSource > ().Stop ();
		}
		else if(!GameObject.Find ("s_bg2").GetComponent<AudioSource> ().isPlaying)
		{
			GameObject.Find ("s_bg2").GetComponent<AudioSource > ().Play ();
			GameObject.Find ("s_bg").GetComponent<AudioSource > ().Stop ();
		}
	}

	void Update () {
	}
}
