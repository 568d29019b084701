/*
 * Runs one scripted scene as a chain of steps. Each step brings a tool on, gives it dragging and a
 * pulsing scale, shows a looping hint, then waits for the player. Two kinds of hand-off drive the
 * chain. Public callbacks such as injection_drag or liquid1_drag start a coroutine that stages the
 * next tool. Update polls inj, mark, cuts, vein and two sprites' alpha, and starts a coroutine
 * once each reaches its target. Objects are looked up by name with GameObject.Find at each use,
 * and Find only returns active objects, so each named object must be active when its step runs.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

public class SceneFour : MonoBehaviour {

	/// <summary>
	/// Scene objects assigned in the Inspector. Of these, the marker and blade steps switch on
	/// depth, col, cut_depth, cut_col, blade_ind and arrows, and bandage_wait plays w_particles at
	/// the finish.
	/// </summary>
	public GameObject d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,
	m_ind,blade_ind,
	depth, col,
	cut_depth,cut_col,
	cut_d1,cut_d2,cut_d3,cut_d4,cut_d5,cut_d6,cut_d7,cut_d8,cut_d9,cut_d10,cut_d11,
	w_particles,
	arrows;

	/// <summary>
	/// Nothing in this class writes mark. Update only tests it for exactly 11, so a count that
	/// jumps past 11 never starts the blade step.
	/// </summary>
	[HideInInspector]public int mark;
	/// <summary>
	/// Like mark: Update ends the cutting step only when cuts equals exactly 11. It then hides
	/// Marks and stages the openers.
	/// </summary>
	[HideInInspector]public int cuts;
	/// <summary>
	/// Update starts vein_wait when this equals exactly 3, matching the three New_Vein objects made
	/// draggable in new_heart_wait.
	/// </summary>
	[HideInInspector]public int vein;
	/// <summary>
	/// One-shot latches. Each is set before its coroutine starts, so the matching check in Update
	/// fires once instead of starting a new coroutine every frame while its condition stays true.
	/// </summary>
	bool mark_helper,inj_helper,cotton_helper,cotton2_helper,blade_helper,vein_helper;
	/// <summary>
	/// Index of the next Animation_button press. anim_btn and anim_btn1 each act on 0 to 3 and
	/// increment it afterwards, and current_wait resets it to 0 between the two.
	/// </summary>
	int anim;

	/// <summary>
	/// Starts at 6. injection_btn uses it to pick sprite "injection-6", then sets it to 0, which is
	/// the value Update waits for before starting inj_wait.
	/// </summary>
	int inj=6;
	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so these waits delay the opening without
	/// blocking the frame. After 0.5 s the injection jumps in and becomes draggable, and after
	/// another 0.5 s its hint appears and loops toward the target.
	/// </summary>
	IEnumerator Start () {

		GameManager.Instance.scene=1;
	

		yield return new WaitForSeconds(0.5f);

		// Jump power 2, one jump, 0.5 s. The Vector2 widens to a Vector3, so the target z is 0.
		GameObject.Find("Injection").transform.DOJump(new Vector2(-0.04f,-3.82f),2,1,0.5f);

		drag(GameObject.Find("Injection"));
		Scalebuttoneffect(GameObject.Find("Injection"));

		yield return new WaitForSeconds(0.5f);

		GameObject.Find("Injection_Indication").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		// LoopType.loop restarts the tween from its start each cycle, so the hint keeps sliding
		// from where it was placed to this point.
		iTween.MoveTo(GameObject.Find("Injection_Indication"),iTween.Hash("x",0.9198155f,"y",1.759942f,"looptype",iTween.LoopType.loop));

	}
	/// <summary>
	/// Each call adds another ScaleBtnEffect component.
	/// </summary>
	public void Scalebuttoneffect(GameObject Givenobject)
	{
		Givenobject.AddComponent<ScaleBtnEffect>();
	}
	/// <summary>
	/// Removing the effect alone can leave the object mid-scale. That is why its running iTween
	/// tweens are stopped and its scale is tweened back to 1 by 1.
	/// </summary>
	public void Scalebuttoneffectdestroy(GameObject Givenobject)
	{	
		   Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
		iTween.Stop(Givenobject);
		iTween.ScaleTo(Givenobject,new Hashtable(){{"x",1},{"y",1}});
	}

	/// <summary>
	/// Adds a fresh Drag1 on every call. dragdestroy removes only the one GetComponent returns.
	/// </summary>
	public void drag(GameObject Givenobject)
	{
		Givenobject.AddComponent<Drag1>();
	}
	public void dragdestroy(GameObject Givenobject)
	{
		Destroy(Givenobject.GetComponent<Drag1>());
	
	}
	void Update()
	{
		if(!mark_helper)
		{
		  if(mark==11)
		{
			mark_helper=true;
			dragdestroy(GameObject.Find("Marker"));
			// x 10 lies to the right of every other target position in this class (the largest
			// elsewhere is 2.62), so moving there parks the finished tool.
			iTween.MoveTo(GameObject.Find("Marker"),new Hashtable(){{"x",10}});
			StartCoroutine(mark_wait());
		}
		}

		if(!inj_helper)
		{
			if(inj==0)
			{
				inj_helper=true;
				StartCoroutine(inj_wait());
			}
		}

		if(!cotton_helper)
		{
			// This test runs from the first frame. Liquid1_Chest's alpha must therefore start
			// above 0, or the cotton step would begin at once.
			if(GameObject.Find("Liquid1_Chest").GetComponent<tk2dSprite>().color.a<=0)
			{
				cotton_helper=true;
				dragdestroy(GameObject.Find("Cotton"));
				iTween.MoveTo(GameObject.Find("Cotton"),new Hashtable(){{"x",10}});
				StartCoroutine(cotton_wait());
			}
		}

		if(!cotton2_helper)
		{
			if(GameObject.Find("Liquid2_Chest").GetComponent<tk2dSprite>().color.a<=0)
			{
				cotton2_helper=true;
				dragdestroy(GameObject.Find("Cotton2"));
				iTween.MoveTo(GameObject.Find("Cotton2"),new Hashtable(){{"x",10}});
				StartCoroutine(cotton2_wait());
			}
		}
		if(!blade_helper)
		{
	    if(cuts==11)
		{
			blade_helper=true;
			dragdestroy(GameObject.Find("Blade"));
			// Hides the Marks sprite that cotton_wait made visible, now that all cuts are counted.
			GameObject.Find("Marks").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			iTween.MoveTo(GameObject.Find("Blade"),new Hashtable(){{"x",10}});
			StartCoroutine(blade_wait());
		}
		}
		if(!vein_helper)
		{
			if(vein==3)
			{
				vein_helper=true;
				StartCoroutine(vein_wait());
			}
		}
	}

	IEnumerator vein_wait()
	{
		yield return new WaitForSeconds(1);
		// Hides the vein background and the three main veins by setting their alpha to 0.
		GameObject.Find("Wain_Bg").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("Main_Red_Vein").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("Main_Green_Vein").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("Main_Blue_Vein").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);

		// Undoes camera_zoom's increase by setting ZoomFactor back to 1 outright rather than
		// subtracting.
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor=1f;

		iTween.MoveTo(GameObject.Find("Current_Tool"),new Hashtable(){{"x",2.26f},{"y",-4.03f}});
		drag(GameObject.Find("Current_Tool"));

		GameObject.Find("Current_Indication").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Current_Indication"),iTween.Hash("x",-0.16f,"y",0.78f,"looptype",iTween.LoopType.loop));
		// Current_Collider stays disabled until the veins are done.
		GameObject.Find("Current_Collider").GetComponent<BoxCollider>().enabled=true;
	}
	IEnumerator cotton2_wait()
	{
		yield return new WaitForSeconds(0.5f);
		// Bandage1 becomes draggable only after this 0.5 s move has had time to run.
		iTween.MoveTo(GameObject.Find("Bandage1"),new Hashtable(){{"x",0.09f},{"y",-3.79f}});
		yield return new WaitForSeconds(0.5f);
		drag(GameObject.Find("Bandage1"));
		Scalebuttoneffect(GameObject.Find("Bandage1"));

		GameObject.Find("Bandage_Indication").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Bandage_Indication"),iTween.Hash("x",-0.1735057f,"y",1.684874f,"looptype",iTween.LoopType.loop));

	}
	IEnumerator blade_wait()
	{
		yield return new WaitForSeconds(0.5f);

		// Sends Opener1 to its tray spot; opener1_drag runs once the player places it.
		iTween.MoveTo(GameObject.Find("Opener1"),new Hashtable(){{"x",1.32763f},{"y",-3.923385f}});
	
		drag(GameObject.Find("Opener1"));
		Scalebuttoneffect(GameObject.Find("Opener1"));


		GameObject.Find("Opener_Indication").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Opener_Indication"),iTween.Hash("x",-0.09f,"y",1.7f,"looptype",iTween.LoopType.loop));
	}
	IEnumerator mark_wait()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Blade").transform.DOJump(new Vector2(0.37f,-3.74f),2,1,0.5f);
		drag(GameObject.Find("Blade"));
		Scalebuttoneffect(GameObject.Find("Blade"));
		yield return new WaitForSeconds(0.5f);

		// Switches on the cutting guides before the Cut sprite is shown, so the blade stage starts
		// with guides and hint together.
		cut_col.SetActive(true);
		cut_depth.SetActive(true);
		blade_ind.SetActive(true);
		GameObject.Find("Cut").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		iTween.MoveTo(blade_ind,iTween.Hash("x",-0.22f,"y",2.14f,"looptype",iTween.LoopType.loop));
	}
	IEnumerator cotton_wait()
	{
		// Runs with no initial wait, unlike the other staging coroutines. The trailing wait has
		// nothing after it.
		depth.SetActive(true);
		col.SetActive(true);
		GameObject.Find("Marks").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("Marker").transform.DOJump(new Vector2(-0.16f,-3.87f),2,1,0.5f);
		drag(GameObject.Find("Marker"));
		Scalebuttoneffect(GameObject.Find("Marker"));
		arrows.SetActive(true); 
		yield return new WaitForSeconds(0.5f);

	}
	IEnumerator inj_wait()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Injection"),iTween.Hash("x",10));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Liquid1").transform.DOJump(new Vector2(-0.08f,-3.66f),2,1,0.5f);
		drag(GameObject.Find("Liquid1"));
		Scalebuttoneffect(GameObject.Find("Liquid1"));
		yield return new WaitForSeconds(0.5f);

		GameObject.Find("Liquid1_Indication").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Liquid1_Indication"),iTween.Hash("x",-0.2065691f,"y",2.305745f,"looptype",iTween.LoopType.loop));
	
	}

	public void injection_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Injection"),iTween.Hash("x",1.308875f,"y",2.244246f));
		iTween.RotateTo(GameObject.Find("Injection"),iTween.Hash("z",124.849f));

		StartCoroutine(i_wait());
	}

	IEnumerator i_wait()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Injection").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Injection_Indication1").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("Injection_Indication1").GetComponent<DownArrowEffect>().enabled=true;
	}
	/// <summary>
	/// Disables the button and its arrow first, so a second press cannot restart the animation. inj
	/// reaches 0 only after the 2.5 s animation.
	/// </summary>
	IEnumerator injection_btn()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Injection").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Injection_Indication1").GetComponent<DownArrowEffect>().enabled=false;
		GameObject.Find("Injection_Indication1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("Injection").GetComponent<tk2dSprite>().SetSprite("injection-"+inj);
		GameObject.Find("Injection").GetComponent<tk2dSpriteAnimator>().Play("Injection_Losing1");
		yield return new WaitForSeconds(2.5f);
		// With inj at 6, the sprite set above is "injection-6". Setting 0 here lets Update start
		// inj_wait on the next frame.
		inj=0;





	}


	public void liquid1_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Liquid1"),iTween.Hash("x",0.8089832f,"y",2.709924f));
		iTween.RotateTo(GameObject.Find("Liquid1"),iTween.Hash("z",96.25101f));

		StartCoroutine(liquid1_wait());
	}
	IEnumerator liquid1_wait()
	{
		GameObject.Find("Liquid1_Particle").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Liquid_Sound").GetComponent<AudioSource>().Play();
		// The scale tween runs 5 s, so Liquid1_Chest keeps growing for 2.5 s after the particles
		// and sound stop.
		iTween.ScaleTo(GameObject.Find("Liquid1_Chest"),iTween.Hash("x",1,"y",1,"time",5f));
		yield return new WaitForSeconds(2.5f);

		GameObject.Find("Liquid_Sound").GetComponent<AudioSource>().Stop();
		GameObject.Find("Liquid1_Particle").GetComponent<ParticleSystem>().Stop();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Liquid1"),iTween.Hash("x",10));
		iTween.MoveTo(GameObject.Find("Liquid1_cap"),iTween.Hash("x",10));
		yield return new WaitForSeconds(0.5f);
		// The cotton comes in only after the bottle and cap have left, 1 s after the pour ends.
		iTween.MoveTo(GameObject.Find("Cotton"),iTween.Hash("x",-0.71f,"y",-3.59f));
		drag(GameObject.Find("Cotton"));
		Scalebuttoneffect(GameObject.Find("Cotton"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Cotton_Indication").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Cotton_Indication"),iTween.Hash("x",-0.22f,"y",2.38f,"looptype",iTween.LoopType.loop));
	}


	public void opener1_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",1.4f,"y",0.92f));
		StartCoroutine(opener1_wait());
		// Opener2 is sent to its tray spot here, and again after 0.5 s in opener1_wait, where it
		// also becomes draggable.
		iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",0.13f,"y",-3.923385f));
	}
	IEnumerator opener1_wait()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",0.13f,"y",-3.923385f));
		drag(GameObject.Find("Opener2"));
		Scalebuttoneffect(GameObject.Find("Opener2"));

	}

	public void opener2_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-0.95f,"y",0.92f));
		GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		// Plays every DOTween tween with id "an". The first press in anim_btn pauses them.
		DOTween.Play("an");
		GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled=true;

	}

	/// <summary>
	/// Each press advances one stage: anim 0 gives chest-1 with the openers at 1.55 and -1.1, up to
	/// anim 3, which gives chest-4 at 2.53 and -2.05. anim changes only at the end, so one branch
	/// runs per call, and presses at 4 or more only play the sound and count up. With "speed"
	/// rather than "time", a longer move takes longer.
	/// </summary>
	void anim_btn()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		if(anim==0)
		{
			DOTween.Pause("an");
			GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			GameObject.Find("Cut").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",1.55f,"speed",10));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-1.1f,"speed",10));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("chest-1");

		}
		if(anim==1)
		{
		
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",1.88f,"speed",10));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-1.41f,"speed",10));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("chest-2");

		}
		if(anim==2)
		{
		
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",2.24f,"speed",10));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-1.83f,"speed",10));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("chest-3");

		}
		if(anim==3)
		{
		
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",2.53f,"speed",10));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-2.05f,"speed",10));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("chest-4");

			// After the last stage the button is shut off. The scissors come in, and Vein1's
			// collider is enabled for the first snip.
			GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(GameObject.Find("Scissor"),iTween.Hash("x",0.1297063f,"y",-3.86f));
			drag(GameObject.Find("Scissor"));
			Scalebuttoneffect(GameObject.Find("Scissor"));
			GameObject.Find("Vein1").GetComponent<BoxCollider>().enabled=true;

			GameObject.Find("Scissor_Indication2").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			iTween.MoveTo(GameObject.Find("Scissor_Indication2"),iTween.Hash("x",-0.9269508f,"y",0.4566121f,"looptype",iTween.LoopType.loop));
		}
		anim++;
	}

	public void scissor1_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Scissor"),iTween.Hash("x",0.23f,"y",-0.55f));
		StartCoroutine(scissor1_wait());
	}
	IEnumerator scissor1_wait()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Scissor_Sound").GetComponent<AudioSource>().Play();
		// Showing "scesor-2" for 0.3 s, then "scesor-1", gives a single snip with its sound.
		GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-2");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-1");
		GameObject.Find("Scissor_Sound").GetComponent<AudioSource>().Stop();
		iTween.MoveTo(GameObject.Find("Scissor"),iTween.Hash("x",0.1297063f,"y",-3.804967f));
		yield return new WaitForSeconds(0.5f);
		drag(GameObject.Find("Scissor"));
		Scalebuttoneffect(GameObject.Find("Scissor"));

		// Sets s on whichever active Drag1 FindObjectOfType returns; Scissor has just been given
		// one.
		FindObjectOfType<Drag1>().s=1;

		// Vein2 becomes a target only after the first snip, so the two cuts happen in order.
		GameObject.Find("Vein2").GetComponent<BoxCollider>().enabled=true;
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Scissor_Indication1").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Scissor_Indication1"),iTween.Hash("x",0.7784072f,"y",0.6806328f,"looptype",iTween.LoopType.loop));
	}

	public void scissor2_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Scissor"),iTween.Hash("x",0.562f,"y",-0.467f));
		iTween.RotateTo(GameObject.Find("Scissor"),iTween.Hash("z",-76));
		StartCoroutine(scissor2_wait());
	}
	IEnumerator scissor2_wait()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Scissor_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-2");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-1");
		GameObject.Find("Scissor_Sound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.3f);

		iTween.MoveTo(GameObject.Find("Scissor"),iTween.Hash("x",10));
		// Pauses tweens with id "heart". Old_Heart's scale is then forced to one so the drag
		// starts from a fixed size, whatever point the pause left.
		DOTween.Pause("heart");
		GameObject.Find("Old_Heart").transform.localScale=Vector2.one;
		drag(GameObject.Find("Old_Heart"));
		GameObject.Find("Heart_Indication1").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Heart_Indication1"),iTween.Hash("x",-0.4511945f,"y",-3.631367f,"looptype",iTween.LoopType.loop));

	}

	/// <summary>
	/// Shrinks the old heart to half size on its way to the tray. old_wait then parks it and brings
	/// in Heart_Box and New_Heart.
	/// </summary>
	public void old_heart_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Old_Heart"),iTween.Hash("x",-0.05f,"y",-3.73f));
		iTween.ScaleTo(GameObject.Find("Old_Heart"),iTween.Hash("x",0.5f,"y",0.5f));

		StartCoroutine(old_wait());
	}
	IEnumerator old_wait()
	{
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("Old_Heart"),iTween.Hash("x",10));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Heart_Box"),iTween.Hash("x",0.02f,"y",-3.64f));
		iTween.MoveTo(GameObject.Find("New_Heart"),iTween.Hash("x",-0.12f,"y",-2.97f));
		yield return new WaitForSeconds(0.5f);
		drag(GameObject.Find("New_Heart"));
		GameObject.Find("New_Heart_Indication").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("New_Heart_Indication"),iTween.Hash("x",-0.1644857f,"y",0.6239989f,"looptype",iTween.LoopType.loop));

	}

	public void new_heart_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("New_Heart"),iTween.Hash("x",0.1702652f,"y",1.143213f));
		iTween.ScaleTo(GameObject.Find("New_Heart"),iTween.Hash("x",1,"y",1));

		// Sets New_Heart's SortingOrder to 6, changing how it is drawn relative to other sprites.
		GameObject.Find("New_Heart").GetComponent<tk2dSprite>().SortingOrder=6;
		iTween.MoveTo(GameObject.Find("Heart_Box"),iTween.Hash("x",10));
		StartCoroutine (new_heart_wait());
	}
	IEnumerator new_heart_wait()
	{
		yield return new WaitForSeconds(1);
		GameObject.Find("Wain_Bg").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);

		// camera_zoom is started without waiting on it, so the zoom runs alongside the next wait.
		StartCoroutine(camera_zoom());
	
		yield return new WaitForSeconds(1);
		// Each child of Wain_Bg is shown and given an enabled collider before the three new veins
		// become draggable.
		for(int i=0;i<GameObject.Find("Wain_Bg").transform.childCount;i++)
		{
            GameObject.Find("Wain_Bg").transform.GetChild(i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			GameObject.Find("Wain_Bg").transform.GetChild(i).GetComponent<BoxCollider>().enabled=true;
		}
		drag(GameObject.Find("New_Vein1"));
		drag(GameObject.Find("New_Vein2"));
		drag(GameObject.Find("New_Vein3"));
	}

	public void current_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Current_Tool"),iTween.Hash("x",1.21f,"y",-1.67f));
		GameObject.Find("Tool1").GetComponent<_2dxFX_Lightning>().enabled=true;
		StartCoroutine(current_wait());
	}
	/// <summary>
	/// The lightning component is destroyed, not disabled, after 2 s, so Tool1 no longer has it
	/// afterwards.
	/// </summary>
	IEnumerator current_wait()
	{
		yield return new WaitForSeconds(2);
		Destroy(GameObject.Find("Tool1").GetComponent<_2dxFX_Lightning>());
		yield return new WaitForSeconds(0.5f);
		DOTween.Play("new_heart");
		iTween.MoveTo(GameObject.Find("Current_Tool"),iTween.Hash("x",10));
		// Rewires Animation_button by name to anim_btn1, so the same button now runs the closing
		// stages. anim is reset below so that sequence starts at its first stage.
		GameObject.Find("Animation_button").GetComponent<tk2dButton>().ActionDown="anim_btn1";
		GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled=true;

		GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		DOTween.Play("an");
		anim=0;
	}
	/// <summary>
	/// Mirrors anim_btn in reverse: chest-3, chest-2, chest-1, then chest-0, with the openers
	/// closing from 2.2 and -1.77 to 1.39 and -0.94. At stage 3 it re-shows Cut, shuts off the
	/// button, sends the openers out to x 10 and -10, brings the needle in and enables
	/// Cut_Again_Collider1. The last branch yields, so anim increments only after its 1.5 s of
	/// waits.
	/// </summary>
	IEnumerator anim_btn1()
	{
			GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		if(anim==0)
		{
			DOTween.Pause("an");
			GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",2.2f,"speed",10));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-1.77f,"speed",10));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("chest-3");

		}
		if(anim==1)
		{
			
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",1.86f,"speed",10));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-1.37f,"speed",10));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("chest-2");

		}
		if(anim==2)
		{
		
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",1.54f,"speed",10));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-1.07f,"speed",10));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("chest-1");

		}
		if(anim==3)
		{
		
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",1.39f,"speed",10));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-0.94f,"speed",10));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("chest-0");

			GameObject.Find("Cut").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);

			GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled=false;
		
			yield return new WaitForSeconds(0.5f);

			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",10));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-10));

			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo(GameObject.Find("Needle"),iTween.Hash("x",-0.05f,"y",-3.7f));
			yield return new WaitForSeconds(0.5f);
			drag(GameObject.Find("Needle"));
			Scalebuttoneffect(GameObject.Find("Needle"));

			GameObject.Find("Needle_Indication").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			iTween.MoveTo(GameObject.Find("Needle_Indication"),iTween.Hash("x",-0.24f,"y",0.92f,"looptype",iTween.LoopType.loop));

			GameObject.Find("Cut_Again_Collider1").GetComponent<BoxCollider>().enabled=true;
			
		
		}
		anim++;
	}
	/// <summary>
	/// Adds 80 × 0.005 = 0.4 to ZoomFactor. A WaitForSeconds of 0.01 s resumes no sooner than the
	/// next frame, so at 60 fps each step takes about 16.7 ms and the zoom lasts about 1.3 s.
	/// </summary>
	IEnumerator camera_zoom()
	{
		for(int i=80;i>0;i--)
		{
		yield return new WaitForSeconds(0.01f);
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor+=0.005f;
		}
	}

	/// <summary>
	/// Unlike the other drag callbacks, this plays no sound and moves nothing; it only stages the
	/// second liquid.
	/// </summary>
	public void needle_drag()
	{
		StartCoroutine(needle_wait());
	}
	IEnumerator needle_wait()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Liquid2").transform.DOJump(new Vector2(-0.08f,-3.66f),2,1,0.5f);
		drag(GameObject.Find("Liquid2"));
		Scalebuttoneffect(GameObject.Find("Liquid2"));
		yield return new WaitForSeconds(0.5f);

		GameObject.Find("Liquid2_Indication").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Liquid2_Indication"),iTween.Hash("x",-0.2065691f,"y",2.305745f,"looptype",iTween.LoopType.loop));
	
	}

	public void liquid2_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Liquid2"),iTween.Hash("x",0.8089832f,"y",2.709924f));
		iTween.RotateTo(GameObject.Find("Liquid2"),iTween.Hash("z",96.25101f));

		StartCoroutine(liquid2_wait());
	}
	/// <summary>
	/// Same timing as liquid1_wait, for Liquid2 and Cotton2. Update's cotton2 check then watches
	/// Liquid2_Chest's alpha.
	/// </summary>
	IEnumerator liquid2_wait()
	{
		GameObject.Find("Liquid2_Particle").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Liquid_Sound").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("Liquid2_Chest"),iTween.Hash("x",1,"y",1,"time",5f));
		yield return new WaitForSeconds(2.5f);

		GameObject.Find("Liquid_Sound").GetComponent<AudioSource>().Stop();
		GameObject.Find("Liquid2_Particle").GetComponent<ParticleSystem>().Stop();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Liquid2"),iTween.Hash("x",10));
		iTween.MoveTo(GameObject.Find("Liquid2_cap"),iTween.Hash("x",10));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cotton2"),iTween.Hash("x",-0.71f,"y",-3.59f));
		drag(GameObject.Find("Cotton2"));
		Scalebuttoneffect(GameObject.Find("Cotton2"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Cotton2_Indication").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Cotton2_Indication"),iTween.Hash("x",-0.22f,"y",2.38f,"looptype",iTween.LoopType.loop));
	}
	public void bandage_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Bandage1"),iTween.Hash("x",0.28f,"y",2.87f));
		StartCoroutine(bandage_wait());
	}
	/// <summary>
	/// The bandage moves down and its Bandage scale grows over the same 3 s. The 3.5 s wait covers
	/// both plus 0.5 s before the finish.
	/// </summary>
	IEnumerator bandage_wait()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Bandage1"),iTween.Hash("y",-1.62f,"time",3f));
		iTween.ScaleTo(GameObject.Find("Bandage"),iTween.Hash("y",1f,"time",3f));
		GameObject.Find("Bandage_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3.5f);
		iTween.MoveTo(GameObject.Find("Bandage1"),iTween.Hash("x",10));
		GameObject.Find("Winning_Sound").GetComponent<AudioSource>().Play();
		w_particles.GetComponent<ParticleSystem>().Play();
		iTween.MoveTo(GameObject.Find("Next_Button"),iTween.Hash("x",2.62f,"y",2.96f));
	}
	/// <summary>
	/// The 0.3 s wait lets Button_Sound start before LoadLevel replaces the scene with the one at
	/// build index 8.
	/// </summary>
	IEnumerator next_btn()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel(8);
	}
}
