/*
 * Drives a step-by-step operation scene. Each tool is slid into view, made draggable with Drag3,
 * pulsed with ScaleBtnEffect and given a looping hint sprite, and finishing one step unlocks the
 * next. Progress comes in two ways: public *_drag methods and private *_btn coroutines that this
 * class never calls itself, and public counters (mark, cuts, vein, pore, tube) that Update checks
 * every frame against fixed targets. Most handlers start a coroutine that waits a few tenths of a
 * second between tweens, so one motion plays before the next object appears. Scene objects are
 * looked up with GameObject.Find on every use, so each name here must match an active scene object
 * exactly.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Scene6 : MonoBehaviour {
	public GameObject d1;
	public GameObject d2;
	public GameObject d3;
	public GameObject d4;
	public GameObject d5;
	public GameObject d6;
	public GameObject d7;
	public GameObject d8;
	public GameObject d9;
	public GameObject d10;
	public GameObject d11;
	public GameObject m_ind;

	/// <summary>
	/// Hint that mark_wait activates and loop-moves once marking is complete.
	/// </summary>
	public GameObject blade_ind;
	/// <summary>
	/// Activated together with col by cotton_wait when the marking step begins.
	/// </summary>
	public GameObject depth;
	public GameObject col;
	/// <summary>
	/// cut_depth and cut_col are activated by mark_wait when the Blade step begins.
	/// </summary>
	public GameObject cut_depth;
	public GameObject cut_col;
	public GameObject cut_d1;
	public GameObject cut_d2;
	public GameObject cut_d3;
	public GameObject cut_d4;
	public GameObject cut_d5;
	public GameObject cut_d6;
	public GameObject cut_d7;
	public GameObject cut_d8;
	public GameObject cut_d9;
	public GameObject cut_d10;
	public GameObject cut_d11;

	/// <summary>
	/// Played by bandage_wait as the final success effect.
	/// </summary>
	public GameObject w_particles;

	/// <summary>
	/// Activated by cotton_wait alongside the Marker.
	/// </summary>
	public GameObject arrows;

	/// <summary>
	/// Each *_helper flag latches its Update branch. The branch runs only once, although its
	/// condition stays true on every later frame.
	/// </summary>
	bool mark_helper;

	bool inj_helper;
	bool cotton_helper;
	bool cotton2_helper;
	bool blade_helper;

	/// <summary>
	/// Compared with 11 in Update. It is public but hidden from the Inspector, so code outside this
	/// class can raise it. Update needs exactly 11, so a count that skips past it never starts the
	/// Blade step.
	/// </summary>
	[HideInInspector]
	public int mark;
		//marking helper
	[HideInInspector]
	public int cuts;
		// cut marks

	[HideInInspector]
	public int vein;
	bool vein_helper;

	[HideInInspector]
	public int pore;
	bool pore_helper;

	/// <summary>
	/// Starts at 6, so the inj == 0 check in Update stays false until injection_btn sets it to 0
	/// after the injection animation.
	/// </summary>
	int inj = 6;

	/// <summary>
	/// Press index for Animation_button. anim_btn and anim_btn1 act on the values 0 to 3 and
	/// advance it at the end of each press. Values of 4 or more match no step.
	/// </summary>
	int anim;

	[HideInInspector]
	public int tube;

	/// <summary>
	/// Unity runs Start as a coroutine because it returns IEnumerator. It brings the injection in
	/// and arms it for dragging and pulsing, then half a second later shows its hint.
	/// </summary>
	IEnumerator Start () {
		GameManager.Instance.scene = 1;
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Injection"), iTween.Hash
			("x", -0.040f, "y", -3.82f));
		drag (GameObject.Find ("Injection"));
		Scalebuttoneffect (GameObject.Find ("Injection"));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Injection_Indication").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 1f);
		// LoopType.loop replays the move from its start on each cycle, giving a repeating pointer
		// motion; the *_Indication moves below work the same way.
		iTween.MoveTo (GameObject.Find ("Injection_Indication"), iTween.Hash
			("x", 0.5210897f, "y", 0.8000596f, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Adds a ScaleBtnEffect component, which marks the object as the one to use next.
	/// </summary>
	public void Scalebuttoneffect (GameObject Givenobject) {
			Givenobject.AddComponent <ScaleBtnEffect> ();
	}
	/// <summary>
	/// Removes the pulse and returns the object to unit scale. iTween.Stop first cancels every
	/// running iTween on the object, so no tween still in progress can fight the ScaleTo back to 1.
	/// </summary>
	public void Scalebuttoneffectdestroy (GameObject Givenobject) {

			Destroy (Givenobject.GetComponent <ScaleBtnEffect> ());
			iTween.Stop (Givenobject);
			iTween.ScaleTo(Givenobject,iTween.Hash
						("x",1f,"y",1f));

	}


	/// <summary>
	/// Attaches Drag3 so the object can be dragged; dragdestroy takes it off again so a finished
	/// tool can no longer be moved.
	/// </summary>
	public void drag (GameObject Givenobject) {
			Givenobject.AddComponent <Drag3> ();
	}

	public void dragdestroy (GameObject Givenobject) {
			Destroy (Givenobject.GetComponent <Drag3> ());
	}

	/// <summary>
	/// Checks progress once per frame. Each branch sets its helper flag before doing anything else,
	/// then hands the timed follow-up to a coroutine so the waits do not block the frame.
	/// </summary>
	void Update () {
		// After four pores, the Laser stops being draggable, its sound stops, it slides away to x
		// 10, and laser_wait brings in the Tube.
		if (!pore_helper && pore == 4) {
			pore_helper = true;
			dragdestroy (GameObject.Find ("Laser"));
			GameObject.Find ("Laser_Sound").GetComponent<AudioSource> ().Stop ();
			iTween.MoveTo (GameObject.Find ("Laser"), iTween.Hash
				("x", 10f));
			StartCoroutine (laser_wait ());
		} 


		// After 11 marks, the Marker is disarmed and removed, and mark_wait brings in the Blade.
		if (!mark_helper  && mark == 11) {
			mark_helper = true;
			dragdestroy (GameObject.Find ("Marker"));
			iTween.MoveTo (GameObject.Find ("Marker"), iTween.Hash
				("x", 10f));
			StartCoroutine (mark_wait ());
		}
		// injection_btn sets inj to 0 only after the injection animation has had 2.5 s to play.
		if (!inj_helper && inj ==0 ) {
			inj_helper = true;
			StartCoroutine (inj_wait ());
		}
		// Fires on the first frame that Liquid1_Chest's alpha is at or below zero. The object is
		// looked up again every frame until then.
		if (!cotton_helper) {
			if (GameObject.Find ("Liquid1_Chest").GetComponent<tk2dSprite> ().color.a <= 0) {
				cotton_helper = true;
				dragdestroy (GameObject.Find ("Cotton"));
				iTween.MoveTo (GameObject.Find ("Cotton"), iTween.Hash
					("x", 10f));
				StartCoroutine (cotton_wait ());
			}
		}

		// Same check for Liquid2_Chest; once it fires, Cotton2 is removed and cotton2_wait brings
		// the bandage.
		if (!cotton2_helper) {
			if (GameObject.Find ("Liquid2_Chest").GetComponent<tk2dSprite> ().color.a <= 0) {
				cotton2_helper = true;
				dragdestroy (GameObject.Find ("Cotton2"));
				iTween.MoveTo (GameObject.Find ("Cotton2"), iTween.Hash
					("x", 10f));
				StartCoroutine (cotton2_wait ());
			}
		}
		// After 11 cuts, the Blade is disarmed and removed, and the Marks sprite is hidden before
		// blade_wait brings in Opener1.
		if (!blade_helper  && cuts == 11) {
			blade_helper = true;
			dragdestroy (GameObject.Find ("Blade"));
			GameObject.Find ("Marks").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 0f);
			iTween.MoveTo (GameObject.Find ("Blade"), iTween.Hash
				("x", 10f));
			StartCoroutine (blade_wait ());
		}
		// With three veins placed, the vein view and its three main vein sprites are hidden. The
		// camera zoom goes back to 1, resetting whatever camera_zoom added. Current_Tool then
		// arrives draggable, with its collider enabled.
		if (!vein_helper && vein == 3) {
			vein_helper = true;
			GameObject.Find ("Wain_Bg").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 0f);
			GameObject.Find ("Main_Red_Vein").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 0f);
			GameObject.Find ("Main_Green_Vein").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 0f);
			GameObject.Find ("Main_Blue_Vein").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 0f);
			GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera> ().ZoomFactor = 1f;
			iTween.MoveTo (GameObject.Find ("Current_Tool"), iTween.Hash
				("x", 2.26f, "y", -4.03f));
			drag (GameObject.Find ("Current_Tool"));
			GameObject.Find ("Current_Indication").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 1f);
			iTween.MoveTo (GameObject.Find ("Current_Indication"), iTween.Hash
				("x", -0.16f, "y", 0.78f, "looptype", iTween.LoopType.loop));
			GameObject.Find ("Current_Collider").GetComponent<BoxCollider> ().enabled = true;

		}
	}

	/// <summary>
	/// Half a second after the Laser leaves, shows the Tube hint and arms the Tube; anim_btn has
	/// already put it at x 1.971347, y -3.9.
	/// </summary>
	IEnumerator laser_wait () {
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Tube_Indication").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("Tube_Indication"), iTween.Hash
			("x", 1.24f, "y", 0.59f, "looptype", iTween.LoopType.loop));
		drag (GameObject.Find ("Tube"));
		Scalebuttoneffect (GameObject.Find ("Tube"));
	}

	/// <summary>
	/// Brings in Bandage1, then after another 0.5 s arms it and starts its looping hint.
	/// </summary>
	IEnumerator cotton2_wait () {
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Bandage1"), iTween.Hash
			("x", 0.09f, "y", -3.79f));

		yield return new WaitForSeconds (0.5f);

		drag (GameObject.Find ("Bandage1"));
		Scalebuttoneffect (GameObject.Find ("Bandage1"));
		GameObject.Find ("Bandage_Indication").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("Bandage_Indication"), iTween.Hash
			("x", -0.07f, "y", 1.33f, "looptype", iTween.LoopType.loop));

	}

	/// <summary>
	/// Brings in Opener1 and arms it; opener1_drag continues the sequence when it is dropped.
	/// </summary>
	IEnumerator blade_wait () {
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash
			("x", 0.54f, "y", -3.923385f));
		drag (GameObject.Find ("Opener1"));
		Scalebuttoneffect (GameObject.Find ("Opener1"));
		GameObject.Find ("Opener_Indication").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 1f);

		iTween.MoveTo (GameObject.Find ("Opener_Indication"), iTween.Hash
			("x", -0.1f, "y", -0.55f, "looptype", iTween.LoopType.loop));
		}

	/// <summary>
	/// Brings in the Blade. Half a second later it reveals the cut guides, the Cut sprite and the
	/// looping blade hint.
	/// </summary>
	IEnumerator mark_wait () {
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Blade"), iTween.Hash
			("x", 0.37f, "y", -4.11f));
		drag (GameObject.Find ("Blade"));
		Scalebuttoneffect (GameObject.Find ("Blade"));
		yield return new WaitForSeconds (0.5f);
		cut_col.SetActive (true);
		cut_depth.SetActive (true);
		blade_ind.SetActive (true);
		GameObject.Find ("Cut").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 1f);


		iTween.MoveTo (blade_ind, iTween.Hash
			("x", -0.19f, "y", -0.81f, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// All the work happens before the only yield, so the trailing wait delays nothing; Marks,
	/// depth, col and arrows appear in the same frame the Marker is armed.
	/// </summary>
	IEnumerator cotton_wait () {
		depth.SetActive (true);
		col.SetActive (true);
		GameObject.Find ("Marks").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("Marker"), iTween.Hash
			("x", -0.16f, "y", -3.87f));
		drag (GameObject.Find ("Marker"));
		Scalebuttoneffect (GameObject.Find ("Marker"));
		arrows.SetActive (true);
		yield return new WaitForSeconds (0.5f);
	}
		
	/// <summary>
	/// Sends the spent injection away, then brings in and arms Liquid1. Its hint appears 0.5 s
	/// later.
	/// </summary>
	IEnumerator inj_wait () {
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Injection"), iTween.Hash
			("x", 10f));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Liquid1"), iTween.Hash
			("x",-0.08f,"y",-3.66f));
		drag (GameObject.Find ("Liquid1"));
		Scalebuttoneffect (GameObject.Find ("Liquid1"));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Liquid1_Indication").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 1f);

		iTween.MoveTo (GameObject.Find ("Liquid1_Indication"), iTween.Hash
			("x", -0.32f, "y", 0.28f, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Runs once the injection has been placed: it parks and tilts the injection, then enables its
	/// tk2dButton and bouncing down-arrow hint, so the next input is a press rather than a drag.
	/// </summary>
	public void injection_drag () {
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Injection"), iTween.Hash
			("x", 1.4f, "y", 0.34f));
		iTween.RotateTo (GameObject.Find ("Injection"), iTween.Hash
			("z", 124.849f));
		GameObject.Find ("Injection").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Injection_Indication1").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 1f);
		GameObject.Find ("Injection_Indication1").GetComponent<DownArrowEffect> ().enabled = true;
	}

	/// <summary>
	/// Press handler. It disables the button and the arrow so a second press cannot start, and
	/// plays Injection_Losing1. After 2.5 s it sets inj to 0, which Update turns into inj_wait.
	/// </summary>
	IEnumerator injection_btn () {
		
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Injection").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Injection_Indication1").GetComponent<DownArrowEffect> ().enabled = false;
		GameObject.Find ("Injection_Indication1").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 0f);
		GameObject.Find ("Injection").GetComponent<tk2dSpriteAnimator> ().Play ("Injection_Losing1");
		yield return new WaitForSeconds (2.5f);
		inj = 0;
	}

	/// <summary>
	/// Parks and tilts Liquid1 over the target and starts the pour sequence.
	/// </summary>
	public void liquid1_drag () {
		
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Liquid1"), iTween.Hash
			("x", 0.72f, "y", 1.05f));
		iTween.RotateTo (GameObject.Find ("Liquid1"), iTween.Hash
			("z",96.25101f));
		StartCoroutine (liquid1_wait());
	}
	/// <summary>
	/// Timing: Liquid1_Chest scales to 1 over 5 s, but the particles run only for the first 2.5 s.
	/// The bottle and cap leave at 3 s, Cotton arrives at 3.5 s and its hint at 4 s, so the chest
	/// is still growing while the cotton comes in.
	/// </summary>
	IEnumerator liquid1_wait () {
		GameObject.Find ("Liquid1_Particle").GetComponent<ParticleSystem> ().Play ();
		iTween.ScaleTo (GameObject.Find ("Liquid1_Chest"), iTween.Hash
			("x", 1f, "y", 1f, "time", 5f));
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("Liquid1_Particle").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Liquid1"), iTween.Hash
			("x", 10f));
		iTween.MoveTo (GameObject.Find ("Liquid1_cap"), iTween.Hash
			("x",10f));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Cotton"), iTween.Hash
			("x",-0.71f,"y",-3.59f));
		drag (GameObject.Find ("Cotton"));
		Scalebuttoneffect (GameObject.Find ("Cotton"));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Cotton_Indication").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 1f);

		iTween.MoveTo (GameObject.Find ("Cotton_Indication"), iTween.Hash
			("x", 0f, "y", 0.33f, "looptype", iTween.LoopType.loop));
	}
		
	/// <summary>
	/// Parks Opener1; opener1_wait then offers Opener2.
	/// </summary>
	public void opener1_drag () {
		
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash
			("x", 1.42f, "y", -0.44f));
		StartCoroutine (opener1_wait());
	}
	IEnumerator opener1_wait () {
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash
			("x", 0.13f, "y", -3.923385f));
		drag (GameObject.Find ("Opener2"));
		Scalebuttoneffect (GameObject.Find ("Opener2"));

	}

	/// <summary>
	/// Parks Opener2 and hands control to Animation_button. DOTween.Play("an") starts every tween
	/// with id "an", and anim_btn pauses them again on the first press.
	/// </summary>
	public void opener2_drag () {
		
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash
			("x", -0.93f, "y", -0.44f));
		GameObject.Find ("Animation_Indication").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 1f);
		DOTween.Play ("an");
		GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Animation_button").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Each press moves the two openers further apart and swaps Upper_Body to the next sprite,
	/// body-1 to body-4 for anim 0 to 3. The moves use speed 10, so their length depends on
	/// distance: Opener1 going from x 1.42 to 1.54 covers 0.12 units in about 0.012 s.
	/// </summary>
	IEnumerator anim_btn () {
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		if (anim == 0) {
			DOTween.Pause ("an");
			GameObject.Find ("Animation_Indication").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 0f);
			GameObject.Find ("Cut").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 0f);
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash
				("x", 1.54f, "speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash
				("x",-1.13f, "speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-1");
		}
		if (anim == 1) {
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash
				("x", 1.82f, "speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash
				("x",-1.43f, "speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-2");
		}
		if (anim == 2) {
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash
				("x", 2.16f, "speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash
				("x",-1.83f, "speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-3");
		}
		// Last step. It disables the button, reveals Bg2 and its children, and brings in
		// Bacteria_Cleaner, Laser and Tube; only the cleaner is armed now.
		if (anim == 3) {
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash
				("x", 2.44f, "speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash
				("x",-2.08f, "speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-4");
			GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Animation_button").GetComponent<BoxCollider> ().enabled = false;
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("Bg2").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 1f);
			// GetChild covers only direct children of Bg2, so sprites nested deeper keep their
			// alpha.
			for (int a = 0; a < GameObject.Find ("Bg2").transform.childCount; a++) {
				GameObject.Find ("Bg2").transform.GetChild (a).GetComponent<tk2dSprite> ().color = new Color
					(1f, 1f, 1f, 1f);
			}
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("Bacteria_Cleaner"), iTween.Hash
				("x", -2.333241f, "y", -3.506083f));
			iTween.MoveTo (GameObject.Find ("Laser"), iTween.Hash
				("x", -0.2948843f, "y", -7.905572f));
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash
				("x", 1.971347f, "y", -3.9f));
			drag (GameObject.Find ("Bacteria_Cleaner"));
			Scalebuttoneffect (GameObject.Find ("Bacteria_Cleaner"));

			yield return new WaitForSeconds (0.3f);
			GameObject.Find ("Bacteria_Indication").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 1f);
			iTween.MoveTo (GameObject.Find ("Bacteria_Indication"), iTween.Hash
				("x", 1.14f, "y", 0.45f, "looptype", iTween.LoopType.loop));

		}
		// For step 3 this runs after the step's waits, so anim reaches 4 about 1.3 s (0.5 + 0.5 +
		// 0.3) after the final press; the button was disabled before the first wait.
		anim++;
	}

	/// <summary>
	/// Moves the scissor to the first cut point; scissor1_wait plays the snip.
	/// </summary>
	public void scissor1_drag (){
		iTween.MoveTo (GameObject.Find ("Scissor"), iTween.Hash
			("x", -0.09719778f, "y", -0.1745043f));

		StartCoroutine (scissor1_wait ());
	}
	/// <summary>
	/// Swaps between scesor-1 and scesor-2 0.3 s apart to show a snip. It then returns the scissor
	/// to x 0.13, y -3.80, re-arms it, and enables Vein2's collider for the second cut.
	/// </summary>
	IEnumerator scissor1_wait () {
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Scissor").GetComponent<tk2dSprite> ().SetSprite ("scesor-1");
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Scissor").GetComponent<tk2dSprite> ().SetSprite ("scesor-2");
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Scissor"), iTween.Hash
			("x", 0.1297063f, "y", -3.804967f));
		drag (GameObject.Find ("Scissor"));
		Scalebuttoneffect (GameObject.Find ("Scissor"));
			FindObjectOfType<Drag1> ().s = 1;
		GameObject.Find ("Vein2").GetComponent<BoxCollider> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Scissor_Indication1").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 1f);

		iTween.MoveTo (GameObject.Find ("Scissor_Indication1"), iTween.Hash
			("x", 0.7784072f, "y", 0.6806328f, "looptype", iTween.LoopType.loop));	
	}


	/// <summary>
	/// Places and rotates the scissor to -76 degrees at the second cut point before the snip in
	/// scissor2_wait.
	/// </summary>
	public void scissor2_drag () {
		iTween.MoveTo (GameObject.Find ("Scissor"), iTween.Hash
			("x", 0.8900281f, "y", 0.02534394f));
		iTween.RotateTo (GameObject.Find ("Scissor"), iTween.Hash
			("z", -76f));
		StartCoroutine (scissor2_wait ());
	}

	/// <summary>
	/// Pauses the DOTween id "heart" and then forces Old_Heart's scale to one. The paused tween's
	/// scale at that moment does not stay on the heart once it becomes draggable.
	/// </summary>
	IEnumerator scissor2_wait () {
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Scissor").GetComponent<tk2dSprite> ().SetSprite ("scesor-1");
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Scissor").GetComponent<tk2dSprite> ().SetSprite ("scesor-2");
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Scissor"), iTween.Hash
			("x", 10f));
		
		DOTween.Pause ("heart");
		GameObject.Find ("Old_Heart").transform.localScale = Vector2.one;
		drag (GameObject.Find ("Old_Heart"));
		GameObject.Find ("Heart_Indication1").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 1f);

		iTween.MoveTo (GameObject.Find ("Heart_Indication1"), iTween.Hash
			("x", -0.4511945f, "y", -3.631367f, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Shrinks the dropped old heart to half size at the box position; old_wait removes it one
	/// second later.
	/// </summary>
	public void old_heart_drag () {
		iTween.MoveTo (GameObject.Find ("Old_Heart"), iTween.Hash
			("x", -0.05f, "y", -3.73f));
		iTween.ScaleTo (GameObject.Find ("Old_Heart"), iTween.Hash
			("x", 0.5f, "y", 0.5f));
		StartCoroutine (old_wait());
	}
	/// <summary>
	/// Clears the old heart, brings Heart_Box and New_Heart in together, and arms New_Heart after a
	/// further 0.5 s.
	/// </summary>
	IEnumerator old_wait () {
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("Old_Heart"), iTween.Hash
			("x", 10f));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Heart_Box"), iTween.Hash
			("x", 0.02f, "y", -3.64f));
		iTween.MoveTo (GameObject.Find ("New_Heart"), iTween.Hash
			("x", -0.12f, "y", -2.97f));
		yield return new WaitForSeconds (0.5f);
		drag (GameObject.Find ("New_Heart"));
		GameObject.Find ("New_Heart_Indication").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 1f);

		iTween.MoveTo (GameObject.Find ("New_Heart_Indication"), iTween.Hash
			("x", -0.1644857f, "y", 0.6239989f, "looptype", iTween.LoopType.loop));	
	}




	/// <summary>
	/// Grows the new heart back to full size and sets its sorting order to 6, so it draws above
	/// lower-ordered sprites. The empty box is sent away.
	/// </summary>
	public void new_heart_drag () {
		iTween.MoveTo (GameObject.Find ("New_Heart"), iTween.Hash
			("x", 0.1702652f, "y", 1.143213f));
		iTween.ScaleTo (GameObject.Find ("New_Heart"), iTween.Hash
			("x", 1f, "y", 1f));
		GameObject.Find ("New_Heart").GetComponent<tk2dSprite> ().SortingOrder = 6;
		iTween.MoveTo (GameObject.Find ("Heart_Box"), iTween.Hash
			("x", 10f));
		StartCoroutine (new_heart_wait());
	}
	/// <summary>
	/// Shows Wain_Bg and starts camera_zoom without waiting for it. A second later it makes every
	/// direct child of Wain_Bg visible and clickable, then arms the three new veins.
	/// </summary>
	IEnumerator new_heart_wait () {
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Wain_Bg").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 1f);
		StartCoroutine (camera_zoom ());
		yield return new WaitForSeconds (1f);
		for (int a = 0; a < GameObject.Find ("Wain_Bg").transform.childCount; a++) {
			GameObject.Find ("Wain_Bg").transform.GetChild (a).GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 1f);
			GameObject.Find ("Wain_Bg").transform.GetChild (a).GetComponent<BoxCollider> ().enabled = true;
		}
		drag (GameObject.Find ("New_Vein1"));
		drag (GameObject.Find ("New_Vein2"));
		drag (GameObject.Find ("New_Vein3"));
	}

	/// <summary>
	/// Turns on the lightning effect on Tool1 while the tool is held at x 1.21, y -1.67.
	/// </summary>
	public void current_drag () {
		iTween.MoveTo (GameObject.Find ("Current_Tool"), iTween.Hash
			("x", 1.21f, "y", -1.67f));
		GameObject.Find ("Tool1").GetComponent<_2dxFX_Lightning> ().enabled = true;

		StartCoroutine (current_wait());
	}
	/// <summary>
	/// After 2 s it destroys the lightning component rather than disabling it. Then it starts the
	/// "new_heart" tweens, switches Animation_button's handler to anim_btn1 by name, and resets
	/// anim to 0 so the reverse sequence begins at its first step.
	/// </summary>
	IEnumerator current_wait () {
		yield return new WaitForSeconds (2f);
		Destroy (GameObject.Find ("Tool1").GetComponent<_2dxFX_Lightning> ());
		yield return new WaitForSeconds (0.5f);
		DOTween.Play ("new_heart");
		iTween.MoveTo (GameObject.Find ("Current_Tool"), iTween.Hash
			("x", 10f)); 
		// ActionDown holds a method name, so this string must match the anim_btn1 declaration
		// below.
		GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().ActionDown = "anim_btn1";
		GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Animation_button").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("Animation_Indication").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 1f);
		DOTween.Play ("an");
		anim = 0;
	}

	/// <summary>
	/// Reverse of anim_btn: Upper_Body steps back from body-3 to body-0 while the openers close,
	/// with Opener1 going to x 2.17, 1.83, 1.52 and then 1.36.
	/// </summary>
	IEnumerator anim_btn1 () {
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		if (anim == 0) {
			DOTween.Pause ("an");
			GameObject.Find ("Animation_Indication").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 0f);
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash
				("x", 2.17f, "speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash
				("x",-1.86f, "speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-3");
		}
		if (anim == 1) {
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash
				("x", 1.83f, "speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash
				("x",-1.46f, "speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-2");
		}
		if (anim == 2) {
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash
				("x", 1.52f, "speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash
				("x",-1.12f, "speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-1");
		}
		// Final closing step. It shows the Cut sprite again, disables the button, sends the
		// openers out to x 10 and -10, then brings in and arms the Needle and enables
		// Cut_Again_Collider1.
		if (anim == 3) {
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash
				("x", 1.36f, "speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash
				("x",-0.96f, "speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-0");
			GameObject.Find ("Cut").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 1f);
			GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Animation_button").GetComponent<BoxCollider> ().enabled = false;
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash
				("x", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash
				("x", -10f));
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("Needle"), iTween.Hash
				("x",-0.05f,"y",-3.7f));
			yield return new WaitForSeconds (0.5f);
			drag (GameObject.Find ("Needle"));
			Scalebuttoneffect (GameObject.Find ("Needle"));
			GameObject.Find ("Needle_Indication").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 1f);

			iTween.MoveTo (GameObject.Find ("Needle_Indication"), iTween.Hash
				("x", -0.24f, "y", 0.92f, "looptype", iTween.LoopType.loop));	
			GameObject.Find ("Cut_Again_Collider1").GetComponent<BoxCollider> ().enabled = true;

		}
		// For step 3 this runs after its three 0.5 s waits, about 1.5 s after the press.
		anim++;
	}






	/// <summary>
	/// Adds 80 × 0.005 = 0.4 to whatever ZoomFactor is, for example 1.0 to 1.4. Each step waits at
	/// least 0.01 s and resumes only on a later frame, so the zoom takes at least 80 frames. The
	/// vein branch in Update sets the factor back to 1.
	/// </summary>
	IEnumerator camera_zoom () {
		for (int a = 80; a > 0; a--) {
			yield return new WaitForSeconds (0.01f);
			GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera> ().ZoomFactor += 0.005f;
		}
	}

	/// <summary>
	/// The needle drop just starts needle_wait.
	/// </summary>
	public void needle_drag () {
		StartCoroutine (needle_wait ());
	}

	/// <summary>
	/// DOJump moves Liquid2 to x -0.08, y -3.66 in one arc of height 2 over 0.5 s; the Vector2
	/// becomes a Vector3 with z 0. Liquid2 is armed while it is still in the air.
	/// </summary>
	IEnumerator needle_wait () {
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Liquid2").transform.DOJump (new Vector2 (-0.08f, -3.66f), 2, 1, 0.5f);
		drag (GameObject.Find ("Liquid2"));
		Scalebuttoneffect (GameObject.Find ("Liquid2"));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Liquid2_Indication").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 1f);

		iTween.MoveTo (GameObject.Find ("Liquid2_Indication"), iTween.Hash
			("x", -0.09f, "y", -0.07f, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Same placement as liquid1_drag, at x 0.74, y 0.68.
	/// </summary>
	public void liquid2_drag () {
		
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Liquid2"), iTween.Hash
			("x", 0.74f, "y", 0.68f));
		iTween.RotateTo (GameObject.Find ("Liquid2"), iTween.Hash
			("z",96.25101f));
		StartCoroutine (liquid2_wait());
	}
	/// <summary>
	/// Same timing as liquid1_wait: chest scale over 5 s, particles stop at 2.5 s, bottle leaves at
	/// 3 s, Cotton2 arrives at 3.5 s and its hint at 4 s.
	/// </summary>
	IEnumerator liquid2_wait () {
		GameObject.Find ("Liquid2_Particle").GetComponent<ParticleSystem> ().Play ();
		iTween.ScaleTo (GameObject.Find ("Liquid2_Chest"), iTween.Hash
			("x", 1f, "y", 1f, "time", 5f));
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("Liquid2_Particle").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Liquid2"), iTween.Hash
			("x", 10f));
		iTween.MoveTo (GameObject.Find ("Liquid2_cap"), iTween.Hash
			("x",10f));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Cotton2"), iTween.Hash
			("x",-0.71f,"y",-3.59f));
		drag (GameObject.Find ("Cotton2"));
		Scalebuttoneffect (GameObject.Find ("Cotton2"));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Cotton2_Indication").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 1f);

		iTween.MoveTo (GameObject.Find ("Cotton2_Indication"), iTween.Hash
			("x", -0.16f, "y", -0.32f, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Lifts Bandage1 to the top of the wound area; bandage_wait then draws it down.
	/// </summary>
	public void bandage_drag () {
	
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Bandage1"), iTween.Hash
			("x",0.141f,"y",2.061f));
		StartCoroutine (bandage_wait());
	}

	/// <summary>
	/// Bandage1 travels down to y -2.71 over 3 s while Bandage's y scale grows to 1 over the same 3
	/// s, so the strip appears to unroll behind it. The 3.5 s wait lets both finish before the win
	/// sound, particles and Next_Button.
	/// </summary>
	IEnumerator bandage_wait () {
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Bandage1"), iTween.Hash
			("y",-2.71f,"time",3f));
		iTween.ScaleTo (GameObject.Find ("Bandage"), iTween.Hash
			("y",1f,"time",3f));
		GameObject.Find ("Bandage_Sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (3.5f);
		iTween.MoveTo (GameObject.Find ("Bandage1"), iTween.Hash
			("x", 10f));
		GameObject.Find ("Winning_Sound").GetComponent<AudioSource> ().Play ();
		w_particles.GetComponent<ParticleSystem> ().Play ();
		iTween.MoveTo (GameObject.Find ("Next_Button"), iTween.Hash
			("x", 2.64f, "y", 2.99f));
		}

	/// <summary>
	/// For Pore1 to Pore4, with a running 1 to 4 inclusive to build each name, it shows the pore's
	/// hint, starts its down-arrow and enables its collider. It then hands the Laser over for
	/// dragging.
	/// </summary>
	public void bacteria_cleaner_drag () {
		for (int a = 1; a <= 4; a++) {
			GameObject.Find ("Pore"+a.ToString()+"_Indication").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 1f);
			GameObject.Find ("Pore"+a.ToString()+"_Indication").GetComponent<DownArrowEffect> ().enabled = true;
			GameObject.Find ("Pore"+a.ToString()).GetComponent<BoxCollider> ().enabled = true;
		}
		drag (GameObject.Find ("Laser"));
		Scalebuttoneffect (GameObject.Find ("Laser"));
		
	}

	/// <summary>
	/// Shows the coin hint, arms Coin_Picker and enables the Coin's collider so the picker can be
	/// dropped on it.
	/// </summary>
	public void food_sucker_drag () {
		GameObject.Find ("Coin_Indication").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 1f);

		iTween.MoveTo (GameObject.Find ("Coin_Indication"), iTween.Hash
			("x", 1.09f, "y", 1.29f, "looptype", iTween.LoopType.loop));
		drag (GameObject.Find ("Coin_Picker"));
		Scalebuttoneffect (GameObject.Find ("Coin_Picker"));
		GameObject.Find ("Coin").GetComponent<BoxCollider> ().enabled = true;

	}

	public void coin_picker_drag () {
		StartCoroutine (coin_wait1 ());
	}

	/// <summary>
	/// Hides Thing1, removes the picker and fades Bg2's children and then Bg2 itself to alpha 0. It
	/// then re-arms Animation_button with anim_btn1 and anim 0, the same ending that pore4_gone
	/// reaches.
	/// </summary>
	IEnumerator coin_wait1 () {
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.5f);
		// GameObject.Find returns only active objects, so once Thing1 is hidden here it can no
		// longer be found by name.
		GameObject.Find ("Thing1").SetActive (false);
		iTween.MoveTo (GameObject.Find ("Coin_Picker"), iTween.Hash
			("x", 10f));
		yield return new WaitForSeconds (0.5f);
		for (int a = 0; a < GameObject.Find ("Bg2").transform.childCount; a++) {
			GameObject.Find ("Bg2").transform.GetChild (a).GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 0f);
		}

		GameObject.Find ("Bg2").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 0f);

		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().ActionDown = "anim_btn1";
		GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Animation_button").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("Animation_Indication").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, 1f);
		DOTween.Play ("an");
		anim = 0;
	}

	/// <summary>
	/// Each Tube drop starts tube_wait, which reads tube to decide which pore gets cream.
	/// </summary>
	public void tube_drag () {
		StartCoroutine (tube_wait ());
	}
	/// <summary>
	/// Cases 0 to 3 tilt the tube to -68.23 over Pore1 to Pore4, and the cream appears 0.5 s later.
	/// Cases 0 to 2 send the tube back to x 1.971347, y -3.9 and re-arm it. Case 3 sends it away,
	/// and pore4_gone finishes the stage. A value of 4 or more matches no case and only plays the
	/// sound and increments.
	/// </summary>
	IEnumerator tube_wait () {
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		if (tube == 0) {
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash
				("x",-0.08f, "y",2.5f));
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash
				("z",-68.23f));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("Pore1_Cream").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 1f);
			yield return new WaitForSeconds (0.5f);
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash
				("z",0f));
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash
				("x",1.971347f, "y",-3.9f));
			yield return new WaitForSeconds (0.3f);
			// The tube is re-armed in the same frame that tube++ runs below, with no yield
			// between, so the next drop already reads the advanced value.
			drag (GameObject.Find ("Tube"));
			Scalebuttoneffect (GameObject.Find ("Tube"));
			StartCoroutine (pore1_gone());

		}
		else if (tube == 1) {
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash
				("x",0.792f, "y",1.933f));
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash
				("z",-68.23f));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("Pore2_Cream").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 1f);
			yield return new WaitForSeconds (0.5f);
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash
				("z",0f));
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash
				("x",1.971347f, "y",-3.9f));
			yield return new WaitForSeconds (0.3f);
			drag (GameObject.Find ("Tube"));
			Scalebuttoneffect (GameObject.Find ("Tube"));
			StartCoroutine (pore2_gone());
		}

		else if (tube == 2) {
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash
				("x",1.287f, "y",1.074f));
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash
				("z",-68.23f));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("Pore3_Cream").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 1f);
			yield return new WaitForSeconds (0.5f);
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash
				("z",0f));
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash
				("x",1.971347f, "y",-3.9f));
			yield return new WaitForSeconds (0.3f);
			drag (GameObject.Find ("Tube"));
			Scalebuttoneffect (GameObject.Find ("Tube"));
			StartCoroutine (pore3_gone());
		}
		else if (tube == 3) {
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash
				("x",1.667f, "y",-0.654f));
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash
				("z",-68.23f));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("Pore4_Cream").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 1f);
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash
				("x",10f));

			StartCoroutine (pore4_gone());
		}
		tube++;
	}

	/// <summary>
	/// Fades Pore1 and its cream by 0.1 alpha per step. Each step starts a new coroutine for the
	/// next one, and RGB is forced to white each time. Starting from alpha 1, ten steps bring both
	/// to about 0. The chain stops on the first step that leaves either alpha below 0.
	/// </summary>
	IEnumerator pore1_gone () {
		yield return new WaitForSeconds (0.01f);
		GameObject.Find ("Pore1").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, GameObject.Find ("Pore1").GetComponent<tk2dSprite> ().color.a - 0.1f);
		GameObject.Find ("Pore1_Cream").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, GameObject.Find ("Pore1_Cream").GetComponent<tk2dSprite> ().color.a - 0.1f);
		if (GameObject.Find ("Pore1").GetComponent<tk2dSprite> ().color.a >= 0) {
			if (GameObject.Find ("Pore1_Cream").GetComponent<tk2dSprite> ().color.a >= 0) {
				StartCoroutine (pore1_gone ());
			}
		}
	}

	/// <summary>
	/// Same chained fade as pore1_gone, for Pore2 and Pore2_Cream.
	/// </summary>
	IEnumerator pore2_gone () {
		yield return new WaitForSeconds (0.01f);
		GameObject.Find ("Pore2").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, GameObject.Find ("Pore2").GetComponent<tk2dSprite> ().color.a - 0.1f);
		GameObject.Find ("Pore2_Cream").GetComponent<tk2dSprite> ().color = new Color
			(1f, 1f, 1f, GameObject.Find ("Pore2_Cream").GetComponent<tk2dSprite> ().color.a - 0.1f);
		if (GameObject.Find ("Pore2").GetComponent<tk2dSprite> ().color.a >= 0) {
			if (GameObject.Find ("Pore2_Cream").GetComponent<tk2dSprite> ().color.a >= 0) {
				StartCoroutine (pore2_gone ());
			}
		}
	}

		/// <summary>
		/// Same chained fade as pore1_gone, for Pore3 and Pore3_Cream.
		/// </summary>
		IEnumerator pore3_gone () {
			yield return new WaitForSeconds (0.01f);
			GameObject.Find ("Pore3").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, GameObject.Find ("Pore3").GetComponent<tk2dSprite> ().color.a - 0.1f);
			GameObject.Find ("Pore3_Cream").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, GameObject.Find ("Pore3_Cream").GetComponent<tk2dSprite> ().color.a - 0.1f);
			if (GameObject.Find ("Pore3").GetComponent<tk2dSprite> ().color.a >= 0) {
				if (GameObject.Find ("Pore3_Cream").GetComponent<tk2dSprite> ().color.a >= 0) {
					StartCoroutine (pore3_gone ());
				}
			}
		}
	/// <summary>
	/// Same fade for Pore4. yield break ends each link after it starts the next, so only the last
	/// link, where an alpha has gone below 0, runs the ending below.
	/// </summary>
	IEnumerator pore4_gone () {
			yield return new WaitForSeconds (0.01f);
			GameObject.Find ("Pore4").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, GameObject.Find ("Pore4").GetComponent<tk2dSprite> ().color.a - 0.1f);
			GameObject.Find ("Pore4_Cream").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, GameObject.Find ("Pore4_Cream").GetComponent<tk2dSprite> ().color.a - 0.1f);
			if (GameObject.Find ("Pore4").GetComponent<tk2dSprite> ().color.a >= 0) {
				if (GameObject.Find ("Pore4_Cream").GetComponent<tk2dSprite> ().color.a >= 0) {
					StartCoroutine (pore4_gone ());
					yield break;
				}
			}
			yield return new WaitForSeconds (0.5f);
			// Closing sequence: hide Thing1, fade Bg2's children and Bg2 itself out, then re-arm
			// Animation_button with anim_btn1 and reset anim to 0 for the closing presses.
			GameObject.Find ("Thing1").SetActive (false);
			yield return new WaitForSeconds (0.5f);
			for (int a = 0; a < GameObject.Find ("Bg2").transform.childCount; a++) {
				GameObject.Find ("Bg2").transform.GetChild (a).GetComponent<tk2dSprite> ().color = new Color
					(1f, 1f, 1f, 0f);
			}

			GameObject.Find ("Bg2").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 0f);

			yield return new WaitForSeconds (0.3f);
			GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().ActionDown = "anim_btn1";
			GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Animation_button").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("Animation_Indication").GetComponent<tk2dSprite> ().color = new Color
				(1f, 1f, 1f, 1f);
			DOTween.Play ("an");
			anim = 0;
		}

	/// <summary>
	/// Plays the button sound, then 0.3 s later loads the scene at build index 8.
	/// </summary>
	IEnumerator next_btn () {
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.3f);
		Application.LoadLevel (8);
	}

}
