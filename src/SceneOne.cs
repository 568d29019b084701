/*
 * Slides a container of four items between fixed x stops and, on a pick, stores its number on the
 * shared GameManager before loading the next scene by build index. Start clears the pick to 0 and
 * the pick coroutines set 1 through 4.
 */
using UnityEngine;
using System.Collections;

public class SceneOne : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager.Instance.selection = 0;
	}

	private void Update() {
		// GetKey is true on every frame the key is held, and it loads the scene one build index
		// back.
		if (Input.GetKey (KeyCode.Escape)) Application.LoadLevel (Application.loadedLevel - 1);

    }

	void next(){
		GameObject.Find ("Button_Sound").GetComponent<AudioSource>().Play ();
		// Stops are 0, -6.41, -12.25 and -18.73, and one call advances one stop because MoveTo
		// animates over later frames, so the later checks still read the old x.
		if (GameObject.Find ("Objects_Container").transform.position.x == 0f)
			iTween.MoveTo (GameObject.Find ("Objects_Container"), iTween.Hash ("x", -6.41f, "speed", 50f));
		if (GameObject.Find ("Objects_Container").transform.position.x == -6.41f)
			iTween.MoveTo (GameObject.Find ("Objects_Container"), iTween.Hash ("x",-12.25f, "speed", 50f));
		if (GameObject.Find ("Objects_Container").transform.position.x == -12.25f)
			iTween.MoveTo (GameObject.Find ("Objects_Container"), iTween.Hash ("x", -18.73f, "speed", 50f));
	}
	void back(){
		GameObject.Find ("Button_Sound").GetComponent<AudioSource>().Play ();
		// Steps one stop back toward 0, and at 0 nothing moves.
		if (GameObject.Find ("Objects_Container").transform.position.x == -6.41f)
			iTween.MoveTo (GameObject.Find ("Objects_Container"), iTween.Hash ("x", 0f, "speed", 50f));
		if (GameObject.Find ("Objects_Container").transform.position.x == -12.25f)
			iTween.MoveTo (GameObject.Find ("Objects_Container"), iTween.Hash ("x",-6.41f, "speed", 50f));
		if (GameObject.Find ("Objects_Container").transform.position.x == -18.73f)
			iTween.MoveTo (GameObject.Find ("Objects_Container"), iTween.Hash ("x",-12.25f, "speed", 50f));
	}
	IEnumerator brain_btn(){
		GameObject.Find ("Selection_Sound").GetComponent<AudioSource>().Play ();
		// The 0.3 second wait lets the selection sound start before the scene changes.
		yield return new WaitForSeconds (0.3f);
		// Set before the load, so the value is already in place when the next scene starts.
		GameManager.Instance.selection = 1;
			Application.LoadLevel (Application.loadedLevel + 1);
			DMAD.Instance.ShowInterstitial("ads");
	}

	IEnumerator heart_btn(){
		GameObject.Find ("Selection_Sound").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (0.3f);
		GameManager.Instance.selection = 2;
		Application.LoadLevel (Application.loadedLevel + 1);
		DMAD.Instance.ShowInterstitial("ads");
	}
	IEnumerator lungs_btn(){
		GameObject.Find ("Selection_Sound").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (0.3f);
		GameManager.Instance.selection = 3;
		Application.LoadLevel (Application.loadedLevel + 1);
		DMAD.Instance.ShowInterstitial("ads");
	}
	IEnumerator stomach_btn(){
		GameObject.Find ("Selection_Sound").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (0.3f);
		GameManager.Instance.selection = 4;
		Application.LoadLevel (Application.loadedLevel + 1);
		DMAD.Instance.ShowInterstitial("ads");
	}
}
