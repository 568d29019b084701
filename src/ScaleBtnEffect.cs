using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Grows a tenth and back, for ever, to draw the eye to the object.
		iTween.ScaleTo(gameObject, iTween.Hash("x", gameObject.transform.localScale.x * 1.1f, "y", gameObject.transform.localScale.y * 1.1f, "easeType", iTween.EaseType.linear, "time", 0.5f, "loopType", iTween.LoopType.pingPong));
	}
}
