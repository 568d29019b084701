using UnityEngine;

public class BalloonGamePlay : MonoBehaviour {

	// Raised by each gift balloon that pops.
	public int ScoreCounter;

	void Update () {
		GameObject.Find ("score").GetComponent<tk2dTextMesh> ().text = ScoreCounter.ToString ();
	}
}
