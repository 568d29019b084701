/*
 * Reads GameManager.Instance.selection to pick one of four organ objects, spins and bounces it,
 * and runs a matching coroutine that drives the Ambulance object through fixed waypoints. At each
 * corner the coroutine swaps the ambulance sprite frame, and near the end it moves Next_Button to
 * (2.68, 3.07) and stops the siren that Start began. Escape loads the previous build index, and
 * next_btn loads the next one after a button sound.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class SceneTwo : MonoBehaviour {
	void Start () {

		// A selection outside 1–4 animates nothing, yet the ambulance sound below still starts and
		// no coroutine here stops it.
		if (GameManager.Instance.selection == 1)
		{
			GameObject.Find ("Brain").GetComponent<Rotation>().enabled = true;
			// DOJump takes the end point, jump power 2, one jump and a one-second duration;
			// SetLoops(-1) repeats it without end.
			GameObject.Find ("Brain").transform.DOJump (new Vector2 (-2.12f, 1.34f), 2, 1, 1).SetLoops (-1);
			StartCoroutine (brain_wait ());
		}
		else if (GameManager.Instance.selection == 2)
		{
			GameObject.Find ("Heart").GetComponent<Rotation>().enabled = true;
			GameObject.Find ("Heart").transform.DOJump (new Vector2 (-2.16f, -1.23f), 2, 1, 1).SetLoops (-1);
			StartCoroutine (heart_wait ());
		}
		else if (GameManager.Instance.selection == 3)
		{
			GameObject.Find ("Lungs").GetComponent<Rotation>().enabled = true;
			GameObject.Find ("Lungs").transform.DOJump (new Vector2 (1.89f, 1.11f), 2, 1, 1).SetLoops (-1);
			StartCoroutine (lungs_wait ());
		}
		else if (GameManager.Instance.selection == 4)
		{
			GameObject.Find ("Stomach").GetComponent<Rotation>().enabled = true;
			// The stomach jumps with power 1 rather than the 2 used for the other organs.
			GameObject.Find ("Stomach").transform.DOJump (new Vector2 (1.4f, 3.54f), 1, 1, 1).SetLoops (-1);
			StartCoroutine (stomach_wait ());
		}
		GameObject.Find ("Ambulance_Sound").GetComponent<AudioSource> ().Play ();

	}

	/// <summary>
	/// Shortest route: one 2-second leg after the shared first leg, so the whole coroutine takes
	/// 0.5+2+0.5+0.5 = 3.5 s and the sound stops while the ambulance is still moving.
	/// </summary>
	IEnumerator heart_wait()
	{
		// Every route begins with this half-second pause and the same 2-second leg to (-2.104,
		// -3.347).
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo(GameObject.Find("Ambulance"),iTween.Hash("x", -2.104f,"y",-3.347f,"time",2.0f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2.0f);
		// The wait matches the leg's 2-second time, so the frame swaps as the ambulance reaches
		// the corner.
		GameObject.Find ("Ambulance").GetComponent<tk2dSprite> ().SetSprite ("ambulance-4");

		iTween.MoveTo(GameObject.Find("Ambulance"),iTween.Hash("x",-0.801f,"y",-2.487f,"time",2.0f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		// Only x and y are given, so iTween's default time and easing apply to the button.
		iTween.MoveTo(GameObject.Find("Next_Button"),iTween.Hash("x",2.68f,"y",3.07f));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Ambulance_Sound").GetComponent<AudioSource> ().Stop ();
	}

	/// <summary>
	/// Legs alternate the frames ambulance-4 and ambulance-3 at each corner; the last leg lasts 1 s
	/// and the button moves halfway through it.
	/// </summary>
	IEnumerator brain_wait()
	{
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo(GameObject.Find("Ambulance"),iTween.Hash("x", -2.104f,"y",-3.347f,"time",2.0f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2.0f);
		GameObject.Find ("Ambulance").GetComponent<tk2dSprite> ().SetSprite ("ambulance-4");

		iTween.MoveTo(GameObject.Find("Ambulance"),iTween.Hash("x",1.35f,"y",-1.23f,"time",2.0f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2.0f);
		GameObject.Find ("Ambulance").GetComponent<tk2dSprite> ().SetSprite ("ambulance-3");

		iTween.MoveTo(GameObject.Find("Ambulance"),iTween.Hash("x",-0.647f,"y",-0.042f,"time",2.0f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2.0f);
		GameObject.Find ("Ambulance").GetComponent<tk2dSprite> ().SetSprite ("ambulance-4");

		iTween.MoveTo(GameObject.Find("Ambulance"),iTween.Hash("x",0.069f,"y",0.389f,"time",1.0f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Next_Button"),iTween.Hash("x",2.68f,"y",3.07f));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Ambulance_Sound").GetComponent<AudioSource> ().Stop ();
	}

	/// <summary>
	/// Same first three legs as brain_wait, then a 2-second leg to (0.973, 0.915), cut short by the
	/// 0.5 s and 0.5 s waits before the sound stops.
	/// </summary>
	IEnumerator lungs_wait()
	{
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo(GameObject.Find("Ambulance"),iTween.Hash("x", -2.104f,"y",-3.347f,"time",2.0f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2.0f);
		GameObject.Find ("Ambulance").GetComponent<tk2dSprite> ().SetSprite ("ambulance-4");

		iTween.MoveTo(GameObject.Find("Ambulance"),iTween.Hash("x",1.35f,"y",-1.23f,"time",2.0f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2.0f);
		GameObject.Find ("Ambulance").GetComponent<tk2dSprite> ().SetSprite ("ambulance-3");

		iTween.MoveTo(GameObject.Find("Ambulance"),iTween.Hash("x",-0.647f,"y",-0.042f,"time",2.0f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2.0f);
		GameObject.Find ("Ambulance").GetComponent<tk2dSprite> ().SetSprite ("ambulance-4");

		iTween.MoveTo(GameObject.Find("Ambulance"),iTween.Hash("x",0.973f,"y",0.915f,"time",2.0f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Next_Button"),iTween.Hash("x",2.68f,"y",3.07f));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Ambulance_Sound").GetComponent<AudioSource> ().Stop ();
	}

	/// <summary>
	/// Adds a fourth corner; the total time is 0.5+2+2+2+2+0.1+0.5+0.5 = 9.6 s.
	/// </summary>
	IEnumerator stomach_wait()
	{
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo(GameObject.Find("Ambulance"),iTween.Hash("x", -2.104f,"y",-3.347f,"time",2.0f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2.0f);
		GameObject.Find ("Ambulance").GetComponent<tk2dSprite> ().SetSprite ("ambulance-4");

		iTween.MoveTo(GameObject.Find("Ambulance"),iTween.Hash("x",1.35f,"y",-1.23f,"time",2.0f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2.0f);
		GameObject.Find ("Ambulance").GetComponent<tk2dSprite> ().SetSprite ("ambulance-3");

		iTween.MoveTo(GameObject.Find("Ambulance"),iTween.Hash("x",-0.647f,"y",-0.042f,"time",2.0f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2.0f);
		GameObject.Find ("Ambulance").GetComponent<tk2dSprite> ().SetSprite ("ambulance-4");

		iTween.MoveTo(GameObject.Find("Ambulance"),iTween.Hash("x",2.091f,"y",1.612f,"time",2.0f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2.0f);
		GameObject.Find ("Ambulance").GetComponent<tk2dSprite> ().SetSprite ("ambulance-3");

		iTween.MoveTo(GameObject.Find("Ambulance"),iTween.Hash("x",0.616f,"y",2.327f,"time",1.0f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		// Set 0.1 s into the last leg, changing the ambulance's draw order against other sprites
		// for the rest of the move.
		GameObject.Find ("Ambulance").GetComponent<tk2dSprite> ().SortingOrder = 13;
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Next_Button"),iTween.Hash("x",2.68f,"y",3.07f));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Ambulance_Sound").GetComponent<AudioSource> ().Stop ();
	}

	void Update()
	{
		// GetKey is true on each frame the key is held down.
		if (Input.GetKey (KeyCode.Escape)) 
		{
			// Loads the scene whose build index is one below the current one.
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}
	
	/// <summary>
	/// The 0.3 s wait lets the button sound start before the next build index loads.
	/// </summary>
	IEnumerator next_btn ()
	{
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.3f);
		Application.LoadLevel (Application.loadedLevel + 1);
	}
}
