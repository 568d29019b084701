/*
 * Runs a scripted checkup as a chain of timed coroutines. Each stage slides a tool in, makes it
 * draggable with a scale effect and loops an indicator toward its slot. Public handlers such as
 * thermameter_drag or mask_drag each play a placement sound, tween the tool into place and start a
 * coroutine. That coroutine counts readings on text meshes or plays animations, moves the tool off
 * screen and brings in the next one. The counters t, up and low are fields, so they persist while
 * each coroutine restarts itself. The sequence ends with a Next button, which next_btn turns into
 * a scene load chosen by GameManager.Instance.selection; when the selection is 1, a head scanner
 * step comes first.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class SceneThree : MonoBehaviour {

	/// <summary>
	/// Reading shown on Text1; starts at 0 and rises by one per thermameter_wait pass.
	/// </summary>
	private int t;
	/// <summary>
	/// Assigned in the Inspector and blinked by heart_wait, so it must be set before that stage
	/// runs.
	/// </summary>
	public GameObject heart_line;
	/// <summary>
	/// Upper value shown on Upper_Bp, raised by up_wait.
	/// </summary>
	private int up;
	/// <summary>
	/// Lower value shown on Lower_Bp, raised by low_wait.
	/// </summary>
	private int low;
	// Use this for initialization
	IEnumerator Start () {
		GameManager.Instance.scene = 0;


		// Start returns IEnumerator, so Unity runs it as a coroutine. The waits give the first 0.5
		// s pause, then let the 0.5 s DOTween jump land before the tool becomes draggable.
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Thermameter").transform.DOJump(new Vector2(0.05f,-3.94f), 2f, 1, 0.5f);
		yield return new WaitForSeconds(0.5f);
		drag(GameObject.Find("Thermameter"));
		Scalebuttoneffect(GameObject.Find("Thermameter"));
		// Alpha 1 makes the indicator visible; the looping iTween then moves it toward the target
		// again and again to show where to drag.
		GameObject.Find("Thermameter_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		iTween.MoveTo(GameObject.Find("Thermameter_Indication"),iTween.Hash("x", -0.03300062f, "y",2.651042f,"looptype", iTween.LoopType.loop));  
	}

//========================================= DRAGGING AND RESTRICTION =======================================

	// Adding the "scale" effect component to any gameobject.
	public void Scalebuttoneffect(GameObject Givenobject){
		Givenobject.AddComponent<ScaleBtnEffect>();
	}
	
	// Destroying the "scale" effect component and resetting the gameobject's scale.
	public void Scalebuttoneffectdestroy(GameObject Givenobject){	
		Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
		// Stopping running tweens first keeps an active scale tween from fighting the reset to
		// scale 1.
		iTween.Stop(Givenobject);
		iTween.ScaleTo(Givenobject,iTween.Hash("x", 1f, "y", 1f));
		
	}
	
	
	
	// Adding the "drag" component to any gameobject so that it has the ability to be drag by mouse/finger if available.
	public void drag(GameObject Givenobject){
		Givenobject.AddComponent<Drag>();
	}
	
	// Destroying the "drag" component, so that the gameobject donnot have the ability to be drag by mouse/finger.
	public void dragdestroy(GameObject Givenobject){		
		Destroy(Givenobject.GetComponent<Drag>());
	}

//====================================== BACK KEY ======================================	

	void Update(){
		if(Input.GetKey(KeyCode.Escape)){
			// GetKey is true on every frame the key is held; this loads the build index just
			// before the current one.
			Application.LoadLevel(Application.loadedLevel-1);
		}
	}

	public void thermameter_drag(){
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Thermameter"),iTween.Hash("x", 0.93f, "y",2.13f));  
		// t_wait adds a 0.5 s delay so the tool reaches its slot before counting begins.
		StartCoroutine(t_wait());
	}

	IEnumerator t_wait(){
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(thermameter_wait());

	}
	IEnumerator thermameter_wait(){

		t=t+1;
		GameObject.Find("Text1").GetComponent<tk2dTextMesh>().text=t.ToString();
		yield return new WaitForSeconds(0.05f);
		// Each pass raises t, shows it and waits 0.05 s, then starts a fresh pass while t is at
		// most 98. From 0 this shows 1 to 99 over about 5 s, and the pass that shows 99 takes the
		// else branch.
		if(t<=98){
			StartCoroutine(thermameter_wait());
		}
		else{
			yield return new WaitForSeconds(0.5f);
			// Only x is given, so the tool slides off to the right at its current height.
			iTween.MoveTo(GameObject.Find("Thermameter"),iTween.Hash("x", 10f));

			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo(GameObject.Find("Mask"),iTween.Hash("x", 0f,"y", -3.94f));  
			// The mask gets the same drag and scale setup the first tool got in Start.
			drag(GameObject.Find("Mask"));
			Scalebuttoneffect(GameObject.Find("Mask"));
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("Mask_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			iTween.MoveTo(GameObject.Find("Mask_Indication"),iTween.Hash("x", -0.3065831f, "y",1.73594f,"looptype", iTween.LoopType.loop)); 


		}

	}

	public void mask_drag(){
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Mask"),iTween.Hash("x", -0.15f, "y",0.66f));  
		StartCoroutine(mask_wait());

	}

	IEnumerator mask_wait(){
		// The pumping sound plays for 2 s before the mask leaves.
		GameObject.Find("Pumping").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2f);
		GameObject.Find("Pumping").GetComponent<AudioSource>().Stop();
		iTween.MoveTo(GameObject.Find("Mask"),iTween.Hash("x", -10f,"easetype", iTween.EaseType.linear));  
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Bp_Machine"),iTween.Hash("x", -2.28f,"y", -3.68f));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Bp_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		// Showing the arrow is the last step here; bp_checker_btn carries the sequence on.
		GameObject.Find("Bp_Indication").GetComponent<DownArrowEffect>().enabled=true;



	}

	IEnumerator bp_checker_btn(){
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		// Disabling the pump button first keeps a second press from starting another pump pass and
		// another pair of counters.
		GameObject.Find("Bp_Pump").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Bp_Indication").GetComponent<DownArrowEffect>().enabled=false;
		GameObject.Find("Bp_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("Bp_Pump").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("Pump_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2f);
		GameObject.Find("Pump_Sound").GetComponent<AudioSource>().Stop();
		GameObject.Find("Bp_Pump").GetComponent<tk2dSpriteAnimator>().Stop();
		// After the animator stops, the sprite is set back to a fixed frame.
		GameObject.Find("Bp_Pump").GetComponent<tk2dSprite>().SetSprite("bg-checker-1");
		// Both counters run side by side. up shows 1 to 130 in 0.03 s steps, about 3.9 s; low
		// shows 1 to 80 in 0.05 s steps, about 4 s. So low_wait finishes last and drives the next
		// stage.
		StartCoroutine(up_wait());
		StartCoroutine(low_wait());




	}
	IEnumerator up_wait(){
		up=up+1;
		GameObject.Find("Upper_Bp").GetComponent<tk2dTextMesh>().text=up.ToString();
		yield return new WaitForSeconds(0.03f);
		// From 0, the pass showing 130 is the first to skip the restart.
		if(up<=129){
			StartCoroutine(up_wait());

		}
	}

	IEnumerator low_wait(){
		low=low+1;
		GameObject.Find("Lower_Bp").GetComponent<tk2dTextMesh>().text=low.ToString();
		yield return new WaitForSeconds(0.05f);
		// The pass showing 80 falls to the else branch.
		if(low<=79){
			StartCoroutine(low_wait());		
		}
		else{
			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo(GameObject.Find("Bp_Machine"),iTween.Hash("x", -10f));  
			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo(GameObject.Find("Heart_Checker"),iTween.Hash("x", -0.23f,"y", -6.1f));  
			drag(GameObject.Find("Heart_Checker"));
			Scalebuttoneffect(GameObject.Find("Heart_Checker"));
			GameObject.Find("Heart_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			// The indicator is expected to already carry a ScaleBtnEffect; it is only enabled
			// here.
			GameObject.Find("Heart_Indication").GetComponent<ScaleBtnEffect>().enabled=true;

		}
	}



	public void heart_checker_drag(){
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Heart_Checker"),iTween.Hash("x", 0.06f, "y",-3.47f));  
		// heart_wait waits 0.5 s first so the checker lands before the machine appears.
		StartCoroutine(heart_wait());
	}
	
	IEnumerator heart_wait(){
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Heart_Machine"),iTween.Hash("x", 2.15f,"y", -0.64f));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Beat_Checker_Sound").GetComponent<AudioSource>().Play();
		// Four on/off blinks with the beat sound playing throughout: on 0.5 s, off 0.3 s, so 4 ×
		// 0.5 + 3 × 0.3 = 2.9 s of blinking.
		heart_line.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		heart_line.SetActive(false);
		yield return new WaitForSeconds(0.3f);
		heart_line.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		heart_line.SetActive(false);
		yield return new WaitForSeconds(0.3f);
		heart_line.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		heart_line.SetActive(false);
		yield return new WaitForSeconds(0.3f);
		heart_line.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		heart_line.SetActive(false);
		GameObject.Find("Beat_Checker_Sound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Heart_Machine"),iTween.Hash("x", 10f));  
		iTween.MoveTo(GameObject.Find("Heart_Checker"),iTween.Hash("x", -10f));
		yield return new WaitForSeconds(0.5f);
		// Both injection parts jump in together, but only Injection becomes draggable now; the
		// filler waits for injection_wait1.
		GameObject.Find("Injection").transform.DOJump(new Vector2(-1.11f,-3.94f), 2f, 1, 0.5f);
		GameObject.Find("Injection_Filler").transform.DOJump(new Vector2(1.34f,-3.85f), 2f, 1, 0.5f);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Injection_Bg"),iTween.Hash("x", 0f,"y", -0.66f));  
		drag(GameObject.Find("Injection"));
		Scalebuttoneffect(GameObject.Find("Injection"));
		GameObject.Find("Injection_Indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		iTween.MoveTo(GameObject.Find("Injection_Indication1"),iTween.Hash("x", -0.02803892f, "y",-0.1954799f,"looptype", iTween.LoopType.loop)); 
	}



	public void injection_drag(){
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Injection"),iTween.Hash("x", -0.6958114f, "y",-0.9183093f));  
		// The syringe is tilted to −51.116 degrees around z as it moves to its slot.
		iTween.RotateTo(GameObject.Find("Injection"),iTween.Hash("z", -51.116f));  
		StartCoroutine(injection_wait1());
	}
	
	IEnumerator injection_wait1(){
		yield return new WaitForSeconds(0.5f);
		// After 0.5 s the filler gets the same drag and scale setup, so it becomes the next thing
		// to drag.
		drag(GameObject.Find("Injection_Filler"));
		Scalebuttoneffect(GameObject.Find("Injection_Filler"));
		GameObject.Find("Filler_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		iTween.MoveTo(GameObject.Find("Filler_Indication"),iTween.Hash("x", -0.3496149f, "y",0.007741928f,"looptype", iTween.LoopType.loop)); 
		
	}



	public void injection_filler_drag(){
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Injection_Filler"),iTween.Hash("x", 0.2831252f, "y",-0.08319002f));  
		iTween.RotateTo(GameObject.Find("Injection_Filler"),iTween.Hash("z", 130.476f));  
		// A tk2dButton is added at runtime; filler_wait sets its target and action 0.2 s later.
		GameObject.Find("Injection").AddComponent<tk2dButton>();

		StartCoroutine(filler_wait());
	}
	
	IEnumerator filler_wait(){
		yield return new WaitForSeconds(0.2f);
		// The button targets the Scene_3 object with injection_btn as its down action, so a press
		// reaches that method by name on that object.
		GameObject.Find("Injection").GetComponent<tk2dButton>().targetObject=GameObject.Find("Scene_3");
		GameObject.Find("Injection").GetComponent<tk2dButton>().ActionDown="injection_btn";
		GameObject.Find("Injection_Indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		GameObject.Find("Injection_Indication2").GetComponent<DownArrowEffect>().enabled=true;

		
	}
	
	IEnumerator injection_btn(){
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		// The button is disabled at once so the injection sequence runs only once.
		GameObject.Find("Injection").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Injection_Indication2").GetComponent<iTween>().enabled=false;
		GameObject.Find("Injection_Indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		iTween.MoveTo(GameObject.Find("Injection"),iTween.Hash("x", -0.4132739f,"y", -0.680383f));
		yield return new WaitForSeconds(0.3f);  
		// The 2.5 s wait below gives the syringe animation time to play before it returns to an
		// upright position low on screen.
		GameObject.Find("Injection").GetComponent<tk2dSpriteAnimator>().Play();

		yield return new WaitForSeconds(2.5f);  
		iTween.MoveTo(GameObject.Find("Injection"),iTween.Hash("x", -0.6530918f,"y", -3.864637f));  
		iTween.RotateTo(GameObject.Find("Injection"),iTween.Hash("z", 0f));
		iTween.MoveTo(GameObject.Find("Injection_Filler"),iTween.Hash("x",10f));  
		iTween.MoveTo(GameObject.Find("Injection_Bg"),iTween.Hash("x",10f));  
		
		yield return new WaitForSeconds(0.5f);  
		// The hand collider is enabled before the syringe is made draggable again.
		GameObject.Find("Hand_Collider").GetComponent<BoxCollider>().enabled=true;
		drag(GameObject.Find("Injection"));
		Scalebuttoneffect(GameObject.Find("Injection"));
		// Sets i to 1 on the Drag instance that FindObjectOfType returns.
		GameObject.FindObjectOfType<Drag>().i=1;

		GameObject.Find("Injection_Indication3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		iTween.MoveTo(GameObject.Find("Injection_Indication3"),iTween.Hash("x",-2.213059f,"y",-2.4719f,"looptype", iTween.LoopType.loop));  


		
	}


	public void injection_drag_again(){
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Injection"),iTween.Hash("x", -2.289016f,"y", -3.265566f));  
		iTween.RotateTo(GameObject.Find("Injection"),iTween.Hash("z", -40.44f));  
		StartCoroutine(injection2_wait());
	}
	
	IEnumerator injection2_wait(){
		yield return new WaitForSeconds(0.5f);
		// Plays the named animation clip rather than the default one.
		GameObject.Find("Injection").GetComponent<tk2dSpriteAnimator>().Play("Injection_Losing");
		yield return new WaitForSeconds(2f);  
		GameObject.Find("Hurt").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Injection"),iTween.Hash("x", -10f));  
		yield return new WaitForSeconds(0.5f);
		// Selection 1 adds the head scanner step before Next; every other value shows the Next
		// button at once.
		if(GameManager.Instance.selection==1){

			iTween.MoveTo(GameObject.Find("Head_Scanner"),iTween.Hash("x", -2.595269f,"y", 1.15f));  
			Scalebuttoneffect(GameObject.Find("Head_Scanner"));

		}
		
		
		
		else{
			iTween.MoveTo(GameObject.Find("Next_Button"),iTween.Hash("x", 2.68f,"y", 2.57f));  
			
		}
		
	}

	IEnumerator head_scanner_btn(){
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Head_Scanner").GetComponent<tk2dButton>().enabled=false;
		// The pulsing scale effect is removed and reset first, so the scale-up below starts from
		// scale 1.
		Scalebuttoneffectdestroy(GameObject.Find("Head_Scanner"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Head_Scanner").transform.DOJump(new Vector2(-0.07f,3.5f), 0.5f, 1, 0.5f);
		// The jump and the scale to 3.2 by 3.5 run together, then hold for 2 s before the scanner
		// leaves upward.
		iTween.ScaleTo(GameObject.Find("Head_Scanner"),iTween.Hash("x", 3.2f, "y", 3.5f));

		yield return new WaitForSeconds(2f);
		iTween.MoveTo(GameObject.Find("Head_Scanner"),iTween.Hash("y", 10f));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Next_Button"),iTween.Hash("x", 2.68f,"y", 2.57f));  
		
	}

	IEnumerator next_btn(){
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.3f);
		// Selection 1 loads build index 7, 2 loads 4, 3 loads 6 and 4 loads 5; any other value
		// loads nothing.
		if (GameManager.Instance.selection == 1) {
			Application.LoadLevel (7);
		} else if (GameManager.Instance.selection == 2) {
			Application.LoadLevel (4);
		} else if (GameManager.Instance.selection == 3) {
			Application.LoadLevel (6);
		} else if (GameManager.Instance.selection == 4) {
			Application.LoadLevel (5);
		}
		// Called right after the load request, so the interstitial is asked for even when no scene
		// was chosen.
		DMAD.Instance.ShowInterstitial("ads");
	}

}
