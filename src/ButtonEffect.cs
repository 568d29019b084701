/*
 * Tilts the object 5 degrees, then rocks it endlessly to -5 degrees and back at 45 degrees per
 * second.
 */
using UnityEngine;

public class ButtonEffect : MonoBehaviour {
	void Start () {
		gameObject.transform.Rotate(new Vector3(0,0,5));
		iTween.RotateTo(gameObject,iTween.Hash("z", -5f, "loopType", iTween.LoopType.pingPong,  "speed", 45f,"easeType",iTween.EaseType.linear));
	}

	void Update () {
	}
}
