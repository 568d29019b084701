using UnityEngine;

public class Rotation : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// One full turn a second about z, for ever; stopping the iTween stops the spin.
		iTween.RotateBy(gameObject, iTween.Hash("z", 1f, "time", 1f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
	}
}
