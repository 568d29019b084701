/*
 * Runs one scene of a step-by-step surgery game in which the player drags one tool at a time onto
 * the body. Each step moves a tool into view with iTween, adds a Drag4 component so it can be
 * dragged, and shows an indicator sprite that loops toward the target. When a tool lands, a public
 * drop handler starts a coroutine that plays the effect after fixed waits and then readies the
 * next tool. Steps that depend on progress counters or sprite alpha are polled in Update, and a
 * helper bool makes each one fire only once. Some coroutines, such as anim_btn, anim_btn1,
 * injection_btn and next_btn, are started by name from buttons; the Animation_button's ActionDown,
 * for example, is set to "anim_btn1".
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Scene7 : MonoBehaviour
{
	/// <summary>
	/// Forty-one inspector slots. Update waits for mark to reach 41, which is the same count as
	/// these slots.
	/// </summary>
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
	public GameObject d12;
	public GameObject d13;
	public GameObject d14;
	public GameObject d15;
	public GameObject d16;
	public GameObject d17;
	public GameObject d18;
	public GameObject d19;
	public GameObject d20;
	public GameObject d21;
	public GameObject d22;
	public GameObject d23;
	public GameObject d24;
	public GameObject d25;
	public GameObject d26;
	public GameObject d27;
	public GameObject d28;
	public GameObject d29;
	public GameObject d30;
	public GameObject d31;
	public GameObject d32;
	public GameObject d33;
	public GameObject d34;
	public GameObject d35;
	public GameObject d36;
	public GameObject d37;
	public GameObject d38;
	public GameObject d39;
	public GameObject d40;
	public GameObject d41;
	/// <summary>
	/// Marker indicator. cotton_wait activates it and loops it toward the marking area.
	/// </summary>
	public GameObject m_ind;
	/// <summary>
	/// Blade indicator. mark_wait activates it together with cut_col and cut_depth.
	/// </summary>
	public GameObject blade_ind;
	/// <summary>
	/// cotton_wait activates depth and col when the marking step begins.
	/// </summary>
	public GameObject depth;
	public GameObject col;
	/// <summary>
	/// mark_wait activates cut_depth and cut_col when the blade step begins.
	/// </summary>
	public GameObject cut_depth;
	public GameObject cut_col;
	/// <summary>
	/// Thirty-four inspector slots. Update waits for cuts to reach 34, which is the same count as
	/// these slots.
	/// </summary>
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
	public GameObject cut_d12;
	public GameObject cut_d13;
	public GameObject cut_d14;
	public GameObject cut_d15;
	public GameObject cut_d16;
	public GameObject cut_d17;
	public GameObject cut_d18;
	public GameObject cut_d19;
	public GameObject cut_d20;
	public GameObject cut_d21;
	public GameObject cut_d22;
	public GameObject cut_d23;
	public GameObject cut_d24;
	public GameObject cut_d25;
	public GameObject cut_d26;
	public GameObject cut_d27;
	public GameObject cut_d28;
	public GameObject cut_d29;
	public GameObject cut_d30;
	public GameObject cut_d31;
	public GameObject cut_d32;
	public GameObject cut_d33;
	public GameObject cut_d34;


	/// <summary>
	/// Starts at 6. Update acts only when it reaches 0, and injection_btn sets it to 0 after the
	/// injection animation has played.
	/// </summary>
	int inj=6;
	/// <summary>
	/// Each *_helper bool latches a one-shot step in Update. Once it is set, that step's block is
	/// skipped on every later frame, even if its condition stays true.
	/// </summary>
	bool mark_helper;
	bool inj_helper;
	bool cotton_helper;
	bool cotton2_helper;
	bool blade_helper;
	/// <summary>
	/// The blood check in Update is off while this is true. skull_wait sets it to false after the
	/// skull is cut, and Update sets it back to true once all three blood sprites have faded out.
	/// </summary>
	bool blood=true;
	public GameObject brain;
	public GameObject s_arrows;
	public GameObject stich;
	public GameObject w_particles;
	[HideInInspector]
	public int mark=0;
	[HideInInspector]
	public int cuts=0;
	[HideInInspector]
	public int vein=0;
	[HideInInspector]
	public int pore=0;
	[HideInInspector]
	public int bolt=0;
	[HideInInspector]
	public int stitch=0;
	bool stitch_helper;
	bool vein_helper;
	bool pore_helper;
	/// <summary>
	/// Step index shared by anim_btn and anim_btn1. Each button press runs the branch for the
	/// current value and then increments it. current_wait, coin_wait1 and pore4_gone reset it to 0
	/// before anim_btn1 is used.
	/// </summary>
	int anim;
	[HideInInspector]
	public int tube=0;
	bool bolt_helper;
	public GameObject arrow;
	/// <summary>
	/// Start runs as a coroutine. The half-second waits space the arrival of the injection tool and
	/// its looping indicator. It also sets GameManager.Instance.scene to 1.
	/// </summary>
	IEnumerator Start()
	{
		GameManager.Instance.scene=1;
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Injection"),iTween.Hash("x",-0.04f,"y",-3.82f));
		drag(GameObject.Find("Injection"));
		Scalebuttoneffect(GameObject.Find("Injection"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Injection_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		iTween.MoveTo(GameObject.Find("Injection_Indication"),iTween.Hash("x",-0.14f,"y",1.75f,"looptype",iTween.LoopType.loop));
		


	}

	/// <summary>
	/// The ScaleBtnEffect component stays on the object until Scalebuttoneffectdestroy removes it.
	/// </summary>
	public void Scalebuttoneffect(GameObject Givenobject)
	{
		Givenobject.AddComponent<ScaleBtnEffect>();
		
	}

	/// <summary>
	/// Removes the effect component, stops every running iTween on the object, and then tweens its
	/// scale back to 1, so no half-finished pulse is left behind.
	/// </summary>
	public void Scalebuttoneffectdestroy(GameObject Givenobject)
	{
		Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
		iTween.Stop(Givenobject);
		iTween.ScaleTo(Givenobject,iTween.Hash("x",1f,"y",1f));
		
	}
	
	/// <summary>
	/// AddComponent attaches a new Drag4 on every call, even when one is already present.
	/// dragdestroy removes only one instance per call, so calls are meant to come in pairs per
	/// tool.
	/// </summary>
	public void drag(GameObject Givenobject)
	{
		Givenobject.AddComponent<Drag4>();
	
	}


	/// <summary>
	/// Removes the Drag4 that GetComponent finds first. The tool can no longer be dragged, while
	/// any tween on it keeps running.
	/// </summary>
	public void dragdestroy(GameObject Givenobject)
	{
		Destroy(Givenobject.GetComponent<Drag4>());
	}
	/// <summary>
	/// Each block below polls a counter or a sprite's alpha every frame and sets its helper flag
	/// before acting, so each transition starts its coroutine at most once. Every object named in a
	/// GameObject.Find call must exist and be active while its block is still armed. Find does not
	/// return inactive objects, so a missing one throws on that frame.
	/// </summary>
	void Update()
	{
		if(!stitch_helper)
		{
			// 24 stitches ends the needle step. The needle loses Drag4, slides away, and
			// needle_wait brings in the second liquid.
			if(stitch==24)
			{
				stitch_helper=true;
				dragdestroy(GameObject.Find("Needle"));
				iTween.MoveTo(GameObject.Find("Needle"),iTween.Hash("x",10f));
				StartCoroutine(needle_wait());
			}
		}

		if(!pore_helper)
		{
			// After all four pores are hit with the laser, the laser is put away and laser_wait
			// readies the cream tube.
			if(pore==4)
			{
				pore_helper=true;
				dragdestroy(GameObject.Find("Laser"));
				iTween.MoveTo(GameObject.Find("Laser"),iTween.Hash("x",10f));
				StartCoroutine(laser_wait());
			}
		}

		// The checks are nested, so the blood-remover step ends only when Blood1, Blood2 and
		// Blood3 all have alpha at or below zero. Setting blood back to true stops the polling
		// before the coroutine starts.
		if(!blood)
		{


			if(GameObject.Find("Blood1").GetComponent<tk2dSprite>().color.a<=0f)
			{
				if(GameObject.Find("Blood2").GetComponent<tk2dSprite>().color.a<=0f)
				{
					if(GameObject.Find("Blood3").GetComponent<tk2dSprite>().color.a<=0f)
					{
						blood=true;
						StartCoroutine(blood_remover_wait());
					}
				}
			}
		}
		if(!bolt_helper)
		{
			// When four bolts are counted, the screwdriver comes in. Only Bolt1 keeps its collider
			// and its arrow, so the bolts have to be driven in order. Each boltN_wait enables the
			// collider of the next bolt.
			if(bolt==4)
			{
				bolt_helper=true;
				iTween.MoveTo(GameObject.Find("Screw_Driver"),iTween.Hash("x",0.19f,"y",-7.65f));
				drag(GameObject.Find("Screw_Driver"));
				Scalebuttoneffect(GameObject.Find("Screw_Driver"));
				GameObject.Find("Bolt2").GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("Bolt3").GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("Bolt4").GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("Bolt1_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
				GameObject.Find("Bolt1_Indication").GetComponent<DownArrowEffect>().enabled=true;	

				 
			}
		}
		if(!mark_helper)
		{
			// 41 marks end the marker step. mark_wait then hands over to the blade.
			if(mark==41)
			{
				mark_helper=true;
			
				dragdestroy(GameObject.Find("Marker"));
				iTween.MoveTo(GameObject.Find("Marker"),iTween.Hash("x",10f));
				StartCoroutine(mark_wait());
				
			} 

		}
		if(!inj_helper)
		{
			// inj reaches 0 only through injection_btn, after its 2.5 second wait, so the next
			// liquid does not appear while the injection animation is still playing.
			if(inj==0)
			{
				inj_helper=true;
				StartCoroutine(inj_wait());
			}
		}

		if(!cotton_helper)
		{
			// Fires once Liquid1_Chest has faded fully. Liquid1_Chest has to start with alpha
			// above zero, otherwise this would fire on the first frame of the scene.
			if(GameObject.Find("Liquid1_Chest").GetComponent<tk2dSprite>().color.a<=0f)
			{
				cotton_helper=true;
				dragdestroy(GameObject.Find("Cotton"));
				iTween.MoveTo(GameObject.Find("Cotton"),iTween.Hash("x",10f));
				StartCoroutine(cotton_wait());
			}
		}

		if(!cotton2_helper)
		{
			// This is one of two end points of the scene. Once Liquid2_Chest has faded, the win
			// sound and particles play and Next_Button moves into view. bandage_wait triggers the
			// same finish.
			if(GameObject.Find("Liquid2_Chest").GetComponent<tk2dSprite>().color.a<=0f)
			{
				cotton2_helper=true;
				dragdestroy(GameObject.Find("Cotton2"));
				iTween.MoveTo(GameObject.Find("Cotton2"),iTween.Hash("x",10f));
				GameObject.Find("Winning_Sound").GetComponent<AudioSource>().Play();
				w_particles.GetComponent<ParticleSystem>().Play();
				
				iTween.MoveTo(GameObject.Find("Next_Button"),iTween.Hash("x",2.65f,"y",3.03f));


			}

		}

		if(!blade_helper)
		{
			// 34 cuts end the blade step. The marks overlay is hidden here and blade_wait brings
			// in the picker.
			if(cuts==34)
			{
				blade_helper=true;
				dragdestroy(GameObject.Find("Blade"));
				GameObject.Find("Marks").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
				iTween.MoveTo(GameObject.Find("Blade"),iTween.Hash("x",10f));

				StartCoroutine(blade_wait());

			}

		}

		if(!vein_helper)
		{
			// All three veins are connected. The vein overlay sprites are hidden and the camera
			// zoom is reset to exactly 1, which cancels the 0.4 that camera_zoom added. Then the
			// current tool is readied and Current_Collider is enabled as its target.
			if(vein==3)
			{
				vein_helper=true;
				GameObject.Find("Wain_Bg").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
				GameObject.Find("Main_Red_Vein").GetComponent<tk2dSprite>().color= new Color(1f,1f,1f,0f);
				GameObject.Find("Main_Green_Vein").GetComponent<tk2dSprite>().color= new Color(1f,1f,1f,0f);
				GameObject.Find("Main_Blue_Vein").GetComponent<tk2dSprite>().color= new Color(1f,1f,1f,0f);

				GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1f;

				iTween.MoveTo(GameObject.Find("Current_Tool"),iTween.Hash("x",2.26f,"y",-4.03f));
				drag(GameObject.Find("Current_Tool"));
				GameObject.Find("Current_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
				iTween.MoveTo(GameObject.Find("Current_Indication"),iTween.Hash("x",-0.16f,"y",0.78f,"looptype",iTween.LoopType.loop));
				GameObject.Find("Current_Collider").GetComponent<BoxCollider>().enabled=true;

			}
		}
		
	}
	/// <summary>
	/// Runs when all blood is cleared. The remover is put away, the skull returns to full scale at
	/// its place on the head and is drawn at sorting order 8, the four holes appear, and the four
	/// bolts spread to their own positions and become draggable.
	/// </summary>
	IEnumerator blood_remover_wait()
	{
		yield return new WaitForSeconds(0.5f);
		dragdestroy(GameObject.Find("Blood_Remover"));
		iTween.MoveTo(GameObject.Find("Blood_Remover"),iTween.Hash("x",10f));

		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(GameObject.Find("Skull"),iTween.Hash("x",1f,"y",1f));
		iTween.MoveTo(GameObject.Find("Skull"),iTween.Hash("x",-0.5961621f,"y",0.9941012f));

		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Skull").GetComponent<tk2dSprite>().SortingOrder=8;

		yield return new WaitForSeconds(0.3f);

		// Object names are built from the loop index, giving Hole1 to Hole4. All four names have
		// to exist.
		for(int i=1;i<=4;i++)
		{
			GameObject.Find("Hole"+i.ToString()).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		}


		iTween.MoveTo(GameObject.Find("Bolt1"),iTween.Hash("x",-1.36305f,"y",-3.656738f));
		iTween.MoveTo(GameObject.Find("Bolt2"),iTween.Hash("x",-0.86f,"y",-4.1f));
		iTween.MoveTo(GameObject.Find("Bolt3"),iTween.Hash("x",-0.15f,"y",-3.656738f));
		iTween.MoveTo(GameObject.Find("Bolt4"),iTween.Hash("x",0.5f,"y",-4.1f));
		for(int i=1;i<=4;i++)
		{
			drag(GameObject.Find("Bolt"+i.ToString()));
			Scalebuttoneffect(GameObject.Find("Bolt"+i.ToString()));
		}
		

	}
	/// <summary>
	/// Shows the tube indicator and makes the Tube draggable. abn_btn's last branch has already
	/// brought the tube on screen, so this only arms it.
	/// </summary>
	IEnumerator laser_wait()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Tube_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		iTween.MoveTo(GameObject.Find("Tube_Indication"),iTween.Hash("x",1.24f,"y",0.59f,"looptype",iTween.LoopType.loop));
		drag(GameObject.Find("Tube"));
		Scalebuttoneffect(GameObject.Find("Tube"));

	}

	/// <summary>
	/// Slides Bandage1 in and, after half a second, makes it draggable and shows the bandage
	/// indicator. The player then drops it to reach bandage_drag.
	/// </summary>
	IEnumerator cotton2_wait()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Bandage1"),iTween.Hash("x",0.09f,"y",-3.79f));
		yield return new WaitForSeconds(0.5f);
		drag(GameObject.Find("Bandage1"));
		Scalebuttoneffect(GameObject.Find("Bandage1"));
		GameObject.Find("Bandage_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		iTween.MoveTo(GameObject.Find("Bandage_Indication"),iTween.Hash("x",-0.07f,"y",1.33f,"looptype",iTween.LoopType.loop));


	}

	/// <summary>
	/// Swaps the head sprite to "head-skin-2", makes the skull and upper body fully visible, and
	/// brings in the picker. The indicator appears half a second after the picker can be dragged.
	/// </summary>
	IEnumerator blade_wait()
	{
		yield return new WaitForSeconds(0.5f);

		GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("head-skin-2");
		iTween.MoveTo(GameObject.Find("Picker"),iTween.Hash("x",0.1176419f,"y",-3.679026f));
		GameObject.Find("Skull").GetComponent<tk2dSprite>().color= new Color(1f,1f,1f,1f);
		GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().color= new Color(1f,1f,1f,1f);
		drag(GameObject.Find("Picker"));
		Scalebuttoneffect(GameObject.Find("Picker"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Picker_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		iTween.MoveTo(GameObject.Find("Picker_Indication"),iTween.Hash("x",-0.992159f,"y",0.7702894f,"looptype",iTween.LoopType.loop));

	}

	/// <summary>
	/// The blade is placed and made draggable first. Half a second later the cut guides, the blade
	/// indicator and the Cut sprite appear.
	/// </summary>
	IEnumerator mark_wait()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Blade"),iTween.Hash("x",0.37f,"y",-4.11f));
		drag(GameObject.Find("Blade"));
		Scalebuttoneffect(GameObject.Find("Blade"));
		
		yield return new WaitForSeconds(0.5f);
		
		cut_col.SetActive(true);
		cut_depth.SetActive(true);
		blade_ind.SetActive(true);
		GameObject.Find("Cut").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		iTween.MoveTo(blade_ind,iTween.Hash("x",-1.02f,"y",1.03f,"looptype",iTween.LoopType.loop));
		
	}
	/// <summary>
	/// Activates the marking guides and shows the marks overlay, then brings in the marker. The
	/// marker indicator appears half a second later.
	/// </summary>
	IEnumerator cotton_wait()
	{
		yield return new WaitForSeconds(0.5f);
		depth.SetActive(true);
		col.SetActive(true);
		GameObject.Find("Marks").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		
		iTween.MoveTo(GameObject.Find("Marker"),iTween.Hash("x",-0.16f,"y",-3.87f));
		drag(GameObject.Find("Marker"));
		Scalebuttoneffect(GameObject.Find("Marker"));
		arrow.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		m_ind.SetActive(true);
		iTween.MoveTo(m_ind,iTween.Hash("x",-0.76f,"y",1.07f,"looptype",iTween.LoopType.loop));
		
	}
	/// <summary>
	/// The injection is sent to x 10, the spot used throughout to clear tools away. Liquid1 comes
	/// in next, and its indicator appears after another half second.
	/// </summary>
	IEnumerator inj_wait()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Injection"),iTween.Hash("x",10f));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Liquid1"),iTween.Hash("x",-0.08f,"y",-3.66f));
		drag(GameObject.Find("Liquid1"));
		Scalebuttoneffect(GameObject.Find("Liquid1"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Liquid1_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		iTween.MoveTo(GameObject.Find("Liquid1_Indication"),iTween.Hash("x",-0.97f,"y",1.56f,"looptype",iTween.LoopType.loop));
		

	}
	/// <summary>
	/// Drop handler for the injection. The tool snaps to the injection point, rotates, and becomes
	/// a button. The player's tap then runs injection_btn.
	/// </summary>
	public void injection_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Injection"),iTween.Hash("x",0.55f,"y",1.35f));
		iTween.RotateTo(GameObject.Find("Injection"),iTween.Hash("z",124.849f));
		GameObject.Find("Injection").GetComponent<tk2dButton>().enabled = true;
		
		GameObject.Find("Injection_Indication1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		GameObject.Find("Injection_Indication1").GetComponent<DownArrowEffect>().enabled=true;
	}

	/// <summary>
	/// The button is disabled first so a second tap cannot start the animation again. inj is
	/// cleared only after the 2.5 second animation wait.
	/// </summary>
	IEnumerator injection_btn()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Injection").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Injection_Indication1").GetComponent<DownArrowEffect>().enabled=false;
		GameObject.Find("Injection_Indication1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find("Injection").GetComponent<tk2dSpriteAnimator>().Play("Injection_Losing1");
		yield return new WaitForSeconds(2.5f);
		inj=0;
	}
	/// <summary>
	/// Drop handler for Liquid1. The bottle is tilted over the target, and liquid1_wait pours it.
	/// </summary>
	public void liquid1_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Liquid1"),iTween.Hash("x",0.01f,"y",2.06f));
		iTween.RotateTo(GameObject.Find("Liquid1"),iTween.Hash("z",96.25101f));
		StartCoroutine(liquid1_wait());
	}
	/// <summary>
	/// The chest liquid scales over 5 seconds, but the particles stop after 2.5 seconds. The scale
	/// tween keeps running while the bottle and cap are cleared away. Cotton arrives about 3.5
	/// seconds after the pour starts and its indicator 4 seconds after.
	/// </summary>
	IEnumerator liquid1_wait()
	{
		
		GameObject.Find("Liquid1_Particle").GetComponent<ParticleSystem>().Play();
		iTween.ScaleTo(GameObject.Find("Liquid1_Chest"),iTween.Hash("x",1f,"y",1f,"time",5f));
		yield return new WaitForSeconds(2.5f);
		GameObject.Find("Liquid1_Particle").GetComponent<ParticleSystem>().Stop();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Liquid1"),iTween.Hash("x",10f));
		iTween.MoveTo(GameObject.Find("Liquid1_cap"),iTween.Hash("x",10f));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cotton"),iTween.Hash("x",-0.71f,"y",-3.59f));
		drag(GameObject.Find("Cotton"));
		Scalebuttoneffect(GameObject.Find("Cotton"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Cotton_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		iTween.MoveTo(GameObject.Find("Cotton_Indication"),iTween.Hash("x",-0.89f,"y",1.49f,"looptype",iTween.LoopType.loop));

	}
	/// <summary>
	/// First retractor placed. opener1_wait brings in the second one.
	/// </summary>
	public void opener1_drag()
	{
		iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",1.42f,"y",-0.44f));
		StartCoroutine(opener1_wait());
	}
	IEnumerator opener1_wait()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",0.13f,"y",-3.923385f));
		drag(GameObject.Find("Opener2"));
		Scalebuttoneffect(GameObject.Find("Opener2"));

	}
	/// <summary>
	/// Second retractor placed. This starts the DOTween tweens with id "an" and enables the
	/// Animation_button, which runs anim_btn on each press.
	/// </summary>
	public void opener2_drag()
	{
		iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-0.93f,"y",-0.44f));
		GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		DOTween.Play("an");
		GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled=true;
	}
	/// <summary>
	/// Each press opens the incision one step further. For example, the first press with anim 0
	/// pauses the "an" tweens, hides the cut line, moves the openers to x 1.54 and -1.13, sets
	/// "body-1", and then anim becomes 1. The fourth press, with anim 3, reaches "body-4" and
	/// disables the button. It also reveals the Bg2 layer and brings in the cleaner, laser and
	/// tube. Only the cleaner is made draggable here.
	/// </summary>
	IEnumerator anim_btn()
	{
		if(anim==0)
		{

			DOTween.Pause("an");
			GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
			GameObject.Find("Cut").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",1.54f,"speed",10f));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-1.13f,"speed",10f));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-1");

		}
		if(anim==1)
		{
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",1.82f,"speed",10f));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-1.43f,"speed",10f));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-2");
		}
		if(anim==2)
		{
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",2.16f,"speed",10f));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-1.83f,"speed",10f));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-3");
		}
		if(anim==3)
		{
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",2.44f,"speed",10f));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-2.08f,"speed",10f));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-4");
			GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled=false;
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("Bg2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
			// childCount is read again on every pass. Every child of Bg2 must have a tk2dSprite.
			for(int i=0;i<GameObject.Find("Bg2").transform.childCount;i++)
			{
				GameObject.Find("Bg2").transform.GetChild(i).GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
			}
			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo(GameObject.Find("Bacteria_Cleaner"),iTween.Hash("x",-2.333241f,"y",-3.506083f));
			iTween.MoveTo(GameObject.Find("Laser"),iTween.Hash("x",-0.2948843f,"y",-7.905572f));
			iTween.MoveTo(GameObject.Find("Tube"),iTween.Hash("x",1.971347f,"y",-3.9f));
			drag(GameObject.Find("Bacteria_Cleaner"));
			Scalebuttoneffect(GameObject.Find("Bacteria_Cleaner"));
			yield return new WaitForSeconds(0.3f);
			GameObject.Find("Bacteria_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
			iTween.MoveTo(GameObject.Find("Bacteria_Indication"),iTween.Hash("x",1.14f,"y",0.45f,"looptype",iTween.LoopType.loop));
		}
		// For anim 3 this increment runs only after the branch's waits, about 1.3 seconds later.
		// Presses after the fourth match no branch and only raise anim.
		anim++;
	}
	/// <summary>
	/// The scissor moves to its first cut point. scissor1_wait plays the two-frame snip.
	/// </summary>
	public void scissor1_drag()
	{
		iTween.MoveTo(GameObject.Find("Scissor"),iTween.Hash("x",-0.09719778f,"y",-0.1745043f));
		StartCoroutine(scissor1_wait());
	}
	/// <summary>
	/// The sprite alternates "scesor-1" and "scesor-2" to show one snip. The scissor then returns
	/// and can be dragged again. s on the Drag1 instance found in the scene is set to 1, and the
	/// Vein2 collider is enabled as the next target.
	/// </summary>
	IEnumerator scissor1_wait()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-1");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-2");
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Scissor"),iTween.Hash("x",0.1297063f,"y",-3.804967f));
		drag(GameObject.Find("Scissor"));
		Scalebuttoneffect(GameObject.Find("Scissor"));
		GameObject.FindObjectOfType<Drag1>().s=1;
		GameObject.Find("Vein2").GetComponent<BoxCollider>().enabled=true;

		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Scissor_Indication1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		iTween.MoveTo(GameObject.Find("Scissor_Indication1"),iTween.Hash("x",0.7784072f,"y",0.6806328f,"looptype",iTween.LoopType.loop));
	}
	/// <summary>
	/// The second cut point needs the scissor rotated to -76 degrees.
	/// </summary>
	public void scissor2_drag()
	{
		iTween.MoveTo(GameObject.Find("Scissor"),iTween.Hash("x",0.8900281f,"y",0.02534394f));
		iTween.RotateTo(GameObject.Find("Scissor"),iTween.Hash("z",-76f));
		StartCoroutine(scissor2_wait());
	}
	/// <summary>
	/// After the snip the scissor leaves, and the tweens with id "heart" are paused. The old
	/// heart's scale is set to 1 so it can be dragged out at full size.
	/// </summary>
	IEnumerator scissor2_wait()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-1");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-2");
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Scissor"),iTween.Hash("x",10f));
		DOTween.Pause("heart");
		GameObject.Find("Old_Heart").transform.localScale= Vector2.one;
		drag(GameObject.Find("Old_Heart"));
		GameObject.Find("Heart_Indication1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		iTween.MoveTo(GameObject.Find("Heart_Indication1"),iTween.Hash("x",-0.4511945f,"y",-3.631367f,"looptype",iTween.LoopType.loop));
	}
	/// <summary>
	/// The old heart is dragged to the tray, where it shrinks to half size. After one second
	/// old_wait removes it.
	/// </summary>
	public void old_heart_drag()
	{
		iTween.MoveTo(GameObject.Find("Old_Heart"),iTween.Hash("x",-0.05f,"y",-3.73f));
		iTween.ScaleTo(GameObject.Find("Old_Heart"),iTween.Hash("x",0.5f,"y",0.5f));
		StartCoroutine(old_wait());
	}
	/// <summary>
	/// Clears the old heart, then brings in the heart box and the new heart. The new heart becomes
	/// draggable half a second later.
	/// </summary>
	IEnumerator old_wait()
	{
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("Old_Heart"),iTween.Hash("x",10f));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Heart_Box"),iTween.Hash("x",0.02f,"y",-3.64f));
		iTween.MoveTo(GameObject.Find("New_Heart"),iTween.Hash("x",-0.12f,"y",-2.97f));
		yield return new WaitForSeconds(0.5f);
		drag(GameObject.Find("New_Heart"));
		GameObject.Find("New_Heart_Indication").GetComponent<tk2dSprite>().color= new Color(1f,1f,1f,1f);
		iTween.MoveTo(GameObject.Find("New_Heart_Indication"),iTween.Hash("x",-0.1644857f,"y",0.6239989f,"looptype",iTween.LoopType.loop));

	}
	/// <summary>
	/// The new heart goes back to full size at the chest and is drawn at sorting order 6. The box
	/// is cleared.
	/// </summary>
	public void new_heart_drag()
	{
		iTween.MoveTo(GameObject.Find("New_Heart"),iTween.Hash("x",0.1702652f,"y",1.143213f));
		iTween.ScaleTo(GameObject.Find("New_Heart"),iTween.Hash("x",1f,"y",1f));
		GameObject.Find("New_Heart").GetComponent<tk2dSprite>().SortingOrder=6;
		iTween.MoveTo(GameObject.Find("Heart_Box"),iTween.Hash("x",10f));
		StartCoroutine(new_heart_wait());

	}
	/// <summary>
	/// Shows the vein overlay and starts the zoom. One second later every child of Wain_Bg is shown
	/// and gets its collider enabled. Every child must have both a tk2dSprite and a BoxCollider.
	/// Then the three new veins become draggable, and each connection raises vein toward 3.
	/// </summary>
	IEnumerator new_heart_wait()
	{
		yield return new WaitForSeconds(1f);
		GameObject.Find("Wain_Bg").GetComponent<tk2dSprite>().color= new Color(1f,1f,1f,1f);
		StartCoroutine(camera_zoom());
		yield return new WaitForSeconds(1f);
		for(int i=0;i<GameObject.Find("Wain_Bg").transform.childCount;i++)
		{
			GameObject.Find("Wain_Bg").transform.GetChild(i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			GameObject.Find("Wain_Bg").transform.GetChild(i).GetComponent<BoxCollider>().enabled=true;
			
		}
		drag(GameObject.Find("New_Vein1"));
		drag(GameObject.Find("New_Vein2"));
		drag(GameObject.Find("New_Vein3"));
	}
	/// <summary>
	/// Current tool placed. The lightning effect on Tool1 runs for two seconds.
	/// </summary>
	public void current_drag()
	{
		iTween.MoveTo(GameObject.Find("Current_Tool"),iTween.Hash("x",1.21f,"y",-1.67f));
		GameObject.Find("Tool1").GetComponent<_2dxFX_Lightning>().enabled=true;
		StartCoroutine(current_wait());
	}
	/// <summary>
	/// The lightning component is destroyed, not just disabled. The tweens with id "new_heart"
	/// start, and the Animation_button is rewired to anim_btn1 with anim reset to 0, so the next
	/// presses close the chest.
	/// </summary>
	IEnumerator current_wait()
	{
		yield return new WaitForSeconds(2f);
		Destroy( GameObject.Find("Tool1").GetComponent<_2dxFX_Lightning>());
		yield return new WaitForSeconds(0.5f);
		DOTween.Play("new_heart");
		iTween.MoveTo(GameObject.Find("Current_Tool"),iTween.Hash("x",10f));
		GameObject.Find("Animation_button").GetComponent<tk2dButton>().ActionDown="anim_btn1";
		GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		DOTween.Play("an");
		anim=0;
	}
	/// <summary>
	/// This mirrors anim_btn in reverse. The presses step the openers back through "body-3",
	/// "body-2", "body-1" and "body-0". On the fourth press the cut line is shown again, the
	/// openers are cleared to x 10 and -10, and the needle comes in. Cut_Again_Collider1 is enabled
	/// as the first stitch target.
	/// </summary>
	IEnumerator anim_btn1()
	{
		if(anim==0)
		{
			DOTween.Pause("an");
			GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
			
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",2.17f,"speed",10f));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-1.86f,"speed",10f));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-3");

		}
		if(anim==1)
		{
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",1.83f,"speed",10f));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-1.46f,"speed",10f));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-2");
		}
		if(anim==2)
		{
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",1.52f,"speed",10f));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-1.12f,"speed",10f));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-1");
		}
		if(anim==3)
		{
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",1.36f,"speed",10f));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-0.96f,"speed",10f));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-0");
			GameObject.Find("Cut").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
			GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled=false;
			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",10f));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-10f));
			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo(GameObject.Find("Needle"),iTween.Hash("x",-0.05f,"y",-3.7f));
			yield return new WaitForSeconds(0.5f);
			drag(GameObject.Find("Needle"));
			Scalebuttoneffect(GameObject.Find("Needle"));
			GameObject.Find("Needle_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
			iTween.MoveTo(GameObject.Find("Needle_Indication"),iTween.Hash("x",-0.24f,"y",0.92f,"looptype",iTween.LoopType.loop));

			GameObject.Find("Cut_Again_Collider1").GetComponent<BoxCollider>().enabled=true;
		}
		anim++;
	}
	/// <summary>
	/// Makes 80 steps of 0.005, which adds 0.4 to ZoomFactor. With a start of 1 it ends at 1.4.
	/// Each wait lasts at least one frame, so the zoom takes 80 frames or more, whatever the 0.01
	/// second setting.
	/// </summary>
	IEnumerator camera_zoom()
	{
		int i=80;
		while(i>0)
		{
			yield return new WaitForSeconds(0.01f);
			GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor+=0.005f;
			i--;
		}
	}
	/// <summary>
	/// needle_drag starts the same coroutine that Update starts when stitch reaches 24.
	/// </summary>
	public void needle_drag()
	{
		StartCoroutine(needle_wait());
	}
	/// <summary>
	/// DOJump moves Liquid2 to its spot with one arc of height 2 over 0.5 seconds. It is made
	/// draggable at the start of that jump. The indicator follows half a second later.
	/// </summary>
	IEnumerator needle_wait()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Liquid2").transform.DOJump(new Vector2(-0.08f,-3.66f),2f,1,0.5f);
		drag(GameObject.Find("Liquid2"));
		Scalebuttoneffect(GameObject.Find("Liquid2"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Liquid2_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		iTween.MoveTo(GameObject.Find("Liquid2_Indication"),iTween.Hash("x",-1.021753f,"y",1.339202f,"looptype",iTween.LoopType.loop));
	}
	/// <summary>
	/// Same pour as liquid1_drag, aimed at the second liquid target. liquid2_wait drives it.
	/// </summary>
	public void liquid2_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Liquid2"),iTween.Hash("x",-0.06739131f,"y",2.01391f));
		iTween.RotateTo(GameObject.Find("Liquid2"),iTween.Hash("z",96.25101f));
		StartCoroutine(liquid2_wait());
	}
	/// <summary>
	/// Has the same timing as liquid1_wait. The second chest liquid scales over 5 seconds, the
	/// particles stop at 2.5 seconds, and Cotton2 then comes in. Its fade is what Update watches
	/// for the finish.
	/// </summary>
	IEnumerator liquid2_wait()
	{
		
		GameObject.Find("Liquid2_Particle").GetComponent<ParticleSystem>().Play();
		iTween.ScaleTo(GameObject.Find("Liquid2_Chest"),iTween.Hash("x",1f,"y",1f,"time",5f));
		yield return new WaitForSeconds(2.5f);
		GameObject.Find("Liquid2_Particle").GetComponent<ParticleSystem>().Stop();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Liquid2"),iTween.Hash("x",10f));
		iTween.MoveTo(GameObject.Find("Liquid2_cap"),iTween.Hash("x",10f));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Cotton2"),iTween.Hash("x",-0.71f,"y",-3.59f));
		drag(GameObject.Find("Cotton2"));
		Scalebuttoneffect(GameObject.Find("Cotton2"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Cotton2_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		iTween.MoveTo(GameObject.Find("Cotton2_Indication"),iTween.Hash("x",-0.8691301f,"y",1.42391f,"looptype",iTween.LoopType.loop));

	}
	/// <summary>
	/// The bandage is placed at the top of the chest. bandage_wait unrolls it.
	/// </summary>
	public void bandage_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Bandage1"),iTween.Hash("x",0.141f,"y",2.061f));
		StartCoroutine(bandage_wait());
	}
	/// <summary>
	/// Bandage1 slides down over 3 seconds while the Bandage sprite grows to full height over the
	/// same 3 seconds. The extra half second lets both finish before the win sound, particles and
	/// next button.
	/// </summary>
	IEnumerator bandage_wait()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Bandage1"),iTween.Hash("y",-2.71f,"time",3f));
		iTween.ScaleTo(GameObject.Find("Bandage"),iTween.Hash("y",1f,"time",3f));
		GameObject.Find("Bandage_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3.5f);
		iTween.MoveTo(GameObject.Find("Bandage1"),iTween.Hash("x",10f));
		GameObject.Find("Winning_Sound").GetComponent<AudioSource>().Play();
		w_particles.GetComponent<ParticleSystem>().Play();
		
		iTween.MoveTo(GameObject.Find("Next_Button"),iTween.Hash("x",2.65f,"y",3.03f));	

	}
	/// <summary>
	/// Shows arrows on Pore1 to Pore4 and enables their colliders, then arms the laser. Each pore
	/// hit raises pore toward 4.
	/// </summary>
	public void bacteria_cleaner_drag()
	{
		for(int i=1;i<=4;i++)
		{
			GameObject.Find("Pore"+i.ToString()+"_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
			GameObject.Find("Pore"+i.ToString()+"_Indication").GetComponent<DownArrowEffect>().enabled=true;
			GameObject.Find("Pore"+i.ToString()).GetComponent<BoxCollider>().enabled=true;
		}
		drag(GameObject.Find("Laser"));
		Scalebuttoneffect(GameObject.Find("Laser"));
	}

	/// <summary>
	/// Shows the coin indicator, arms the picker, and enables the coin's collider as its target.
	/// </summary>
	public void food_sucker_drag()
	{
		GameObject.Find("Coin_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		iTween.MoveTo(GameObject.Find("Coin_Indication"),iTween.Hash("x",1.09f,"y",1.29f,"looptype",iTween.LoopType.loop));
		drag(GameObject.Find("Coin_Picker"));
		Scalebuttoneffect(GameObject.Find("Coin_Picker"));
		GameObject.Find("Coin").GetComponent<BoxCollider>().enabled=true;
	}
	/// <summary>
	/// Drop handler for the coin picker. coin_wait1 does the clean-up.
	/// </summary>
	public void coin_picker_drag()
	{
		StartCoroutine(coin_wait1());
	}
	/// <summary>
	/// Deactivates Thing1. Once it is inactive, later GameObject.Find calls for it return null. The
	/// Bg2 layer is then hidden and the Animation_button is rewired to anim_btn1 with anim reset to
	/// 0.
	/// </summary>
	IEnumerator coin_wait1()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Thing1").SetActive(false);
		iTween.MoveTo(GameObject.Find("Coin_Picker"),iTween.Hash("x",10f));
		yield return new WaitForSeconds(0.5f);
		for(int i=0;i<GameObject.Find("Bg2").transform.childCount;i++)
		{
			GameObject.Find("Bg2").transform.GetChild(i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		}
		GameObject.Find("Bg2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		yield return new WaitForSeconds(0.3f);

		GameObject.Find("Animation_button").GetComponent<tk2dButton>().ActionDown="anim_btn1";
		GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		DOTween.Play("an");
		anim=0;
	}
	/// <summary>
	/// Drop handler for the tube. tube_wait chooses the pore from the tube counter.
	/// </summary>
	public void tube_drag()
	{
		StartCoroutine(tube_wait());
	}
	/// <summary>
	/// tube chooses the pore. For example, tube 1 tilts the tube to -68.23 degrees over (0.792,
	/// 1.933), shows Pore2_Cream after half a second, returns the tube, re-arms it and starts
	/// pore2_gone. The first three branches return the tube to (1.971347, -3.9). Branch 3 sends it
	/// to x 10 instead. Values above 3 match no branch.
	/// </summary>
	IEnumerator tube_wait()
	{
		if(tube==0)
		{
			iTween.MoveTo(GameObject.Find("Tube"),iTween.Hash("x",-0.08f,"y",2.5f));
			iTween.RotateTo(GameObject.Find("Tube"),iTween.Hash("z",-68.23f));
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("Pore1_Cream").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
			yield return new WaitForSeconds(0.5f);
			iTween.RotateTo(GameObject.Find("Tube"),iTween.Hash("z",0f));
			iTween.MoveTo(GameObject.Find("Tube"),iTween.Hash("x",1.971347f,"y",-3.9f));
			yield return new WaitForSeconds(0.3f);
			drag(GameObject.Find("Tube"));
			Scalebuttoneffect(GameObject.Find("Tube"));
			StartCoroutine(pore1_gone());
		}
		else if(tube==1)
		{
			iTween.MoveTo(GameObject.Find("Tube"),iTween.Hash("x",0.792f,"y",1.933f));
			iTween.RotateTo(GameObject.Find("Tube"),iTween.Hash("z",-68.23f));
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("Pore2_Cream").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
			yield return new WaitForSeconds(0.5f);
			iTween.RotateTo(GameObject.Find("Tube"),iTween.Hash("z",0f));
			iTween.MoveTo(GameObject.Find("Tube"),iTween.Hash("x",1.971347f,"y",-3.9f));
			yield return new WaitForSeconds(0.3f);
			drag(GameObject.Find("Tube"));
			Scalebuttoneffect(GameObject.Find("Tube"));
			StartCoroutine(pore2_gone());
		}
		else if(tube==2)
		{
			iTween.MoveTo(GameObject.Find("Tube"),iTween.Hash("x",1.287f,"y",1.074f));
			iTween.RotateTo(GameObject.Find("Tube"),iTween.Hash("z",-68.23f));
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("Pore3_Cream").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
			yield return new WaitForSeconds(0.5f);
			iTween.RotateTo(GameObject.Find("Tube"),iTween.Hash("z",0f));
			iTween.MoveTo(GameObject.Find("Tube"),iTween.Hash("x",1.971347f,"y",-3.9f));
			yield return new WaitForSeconds(0.3f);
			drag(GameObject.Find("Tube"));
			Scalebuttoneffect(GameObject.Find("Tube"));
			StartCoroutine(pore3_gone());
		}
		else if(tube==3)
		{
			iTween.MoveTo(GameObject.Find("Tube"),iTween.Hash("x",1.667f,"y",-0.654f));
			iTween.RotateTo(GameObject.Find("Tube"),iTween.Hash("z",-68.23f));
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("Pore4_Cream").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo(GameObject.Find("Tube"),iTween.Hash("x",10f));
			StartCoroutine(pore4_gone());
		}
		// The increment runs after the branch's waits, about 1.3 seconds after the drop. The tube
		// is draggable again shortly before this, in the same frame.
		tube++;
	}
	/// <summary>
	/// Lowers the alpha of the pore and its cream by 0.1 about every 0.01 seconds. It restarts
	/// itself while both alphas are still at or above zero. Starting from 1, that takes about ten
	/// or eleven steps, since repeated float subtraction leaves the last value just above or just
	/// below zero.
	/// </summary>
	IEnumerator pore1_gone()
	{
		yield return new WaitForSeconds(0.01f);
		GameObject.Find("Pore1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("Pore1").GetComponent<tk2dSprite>().color.a-0.1f);
		GameObject.Find("Pore1_Cream").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("Pore1_Cream").GetComponent<tk2dSprite>().color.a-0.1f);
		if(GameObject.Find("Pore1").GetComponent<tk2dSprite>().color.a>=0f)
		{
			if(GameObject.Find("Pore1_Cream").GetComponent<tk2dSprite>().color.a>=0f)
			{
				StartCoroutine(pore1_gone());
			}
		}
	}
	IEnumerator pore2_gone()
	{
		yield return new WaitForSeconds(0.01f);
		GameObject.Find("Pore2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("Pore2").GetComponent<tk2dSprite>().color.a-0.1f);
		GameObject.Find("Pore2_Cream").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("Pore2_Cream").GetComponent<tk2dSprite>().color.a-0.1f);
		if(GameObject.Find("Pore2").GetComponent<tk2dSprite>().color.a>=0f)
		{
			if(GameObject.Find("Pore2_Cream").GetComponent<tk2dSprite>().color.a>=0f)
			{
				StartCoroutine(pore2_gone());
			}
		}
	}
	IEnumerator pore3_gone()
	{
		yield return new WaitForSeconds(0.01f);
		GameObject.Find("Pore3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("Pore3").GetComponent<tk2dSprite>().color.a-0.1f);
		GameObject.Find("Pore3_Cream").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("Pore3_Cream").GetComponent<tk2dSprite>().color.a-0.1f);
		if(GameObject.Find("Pore3").GetComponent<tk2dSprite>().color.a>=0f)
		{
			if(GameObject.Find("Pore3_Cream").GetComponent<tk2dSprite>().color.a>=0f)
			{
				StartCoroutine(pore3_gone());
			}
		}
	}
	/// <summary>
	/// Same fade as pore1_gone, but the yield break stops every pass that spawns a successor. Only
	/// the final pass, where an alpha has dropped below zero, runs the clean-up after it. That
	/// clean-up hides Thing1 and the Bg2 layer and rewires the Animation_button to anim_btn1 with
	/// anim reset to 0.
	/// </summary>
	IEnumerator pore4_gone()
	{
		yield return new WaitForSeconds(0.01f);
		GameObject.Find("Pore4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("Pore4").GetComponent<tk2dSprite>().color.a-0.1f);
		GameObject.Find("Pore4_Cream").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("Pore4_Cream").GetComponent<tk2dSprite>().color.a-0.1f);
		if(GameObject.Find("Pore4").GetComponent<tk2dSprite>().color.a>=0f)
		{
			if(GameObject.Find("Pore4_Cream").GetComponent<tk2dSprite>().color.a>=0f)
			{
				StartCoroutine(pore4_gone());
				yield break;
			}
		}

		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Thing1").SetActive(false);
		yield return new WaitForSeconds(0.5f);
		for(int i=0;i<GameObject.Find("Bg2").transform.childCount;i++)
		{
			GameObject.Find("Bg2").transform.GetChild(i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		}
		GameObject.Find("Bg2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		yield return new WaitForSeconds(0.3f);
		
		GameObject.Find("Animation_button").GetComponent<tk2dButton>().ActionDown="anim_btn1";
		GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		DOTween.Play("an");
		anim=0;

	}
	/// <summary>
	/// Drop handler for the picker. picker_wait swaps it for its second sprite.
	/// </summary>
	public void picker_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Picker"),iTween.Hash("x",0.1f,"y",-0.16f));
		StartCoroutine(picker_wait());
	}
	/// <summary>
	/// Picker and Picker2 are swapped by alpha, not by activation. Picker2 gets its own indicator
	/// and becomes draggable.
	/// </summary>
	IEnumerator picker_wait()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Picker").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("Picker2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Picker2_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		iTween.MoveTo(GameObject.Find("Picker2_Indication"),iTween.Hash("x",-0.28f,"y",-3.48f,"looptype",iTween.LoopType.loop));
		drag(GameObject.Find("Picker2"));


	}
	public void picker2_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Picker2"),iTween.Hash("x",0.4268878f,"y",-4.365067f));
		StartCoroutine(picker2_wait());
	}
	/// <summary>
	/// Clears Picker2 and brings in the skull cutter. Its indicator appears 0.3 seconds after it
	/// can be dragged.
	/// </summary>
	IEnumerator picker2_wait()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Picker2"),iTween.Hash("x",10f));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",-0.63f,"y",-3.14f));
		drag(GameObject.Find("Skull_Cutter"));
		Scalebuttoneffect(GameObject.Find("Skull_Cutter"));
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("Skull_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		iTween.MoveTo(GameObject.Find("Skull_Indication"),iTween.Hash("x",-1.17f,"y",0.94f,"looptype",iTween.LoopType.loop));
	}
	/// <summary>
	/// The cutter is placed at the start of its path and angled to -19.472 degrees before
	/// skull_wait traces the cut.
	/// </summary>
	public void skull_cutter_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",-2.46f,"y",1.89f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-19.472f));
		StartCoroutine(skull_wait());
	}
	/// <summary>
	/// Steps the cutter through a fixed chain of waypoints, each with its own angle, 0.3 seconds
	/// apart, with the cutter sound playing. After the last point the sound stops and the brain is
	/// activated. Setting blood to false arms the blood check in Update. Then the cutter leaves and
	/// the skull becomes draggable.
	/// </summary>
	IEnumerator skull_wait()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Cutter_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",-1.358552f,"y",2.419811f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-46.698f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",-0.185698f,"y",2.559437f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-70.064f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",0.7765817f,"y",2.350245f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-84.062f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",1.328249f,"y",2.063937f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-102.045f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",1.63506f,"y",1.757127f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-127.431f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",1.740262f,"y",1.43731f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-149.203f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",1.761234f,"y",1.115751f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-164.333f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",1.741013f,"y",0.8473208f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-177.653f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",1.656892f,"y",0.5559477f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-191.017f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",1.501523f,"y",0.3067097f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-208.253f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",1.077495f,"y",0.0251032f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-223.992f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",0.624959f,"y",-0.1060293f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-231.728f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",-0.9196073f,"y",-0.4882705f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",-1.389694f,"y",-0.6222454f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-247.996f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",-1.901558f,"y",-0.5617828f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-260.942f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",-2.311448f,"y",-0.3485291f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-277.875f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",-2.588401f,"y",-0.05772859f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-293.548f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",-2.798885f,"y",0.1970681f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-306.044f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",-2.94567f,"y",0.5100248f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-318.941f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",-2.998291f,"y",0.8839111f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-332.181f));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",-2.949901f,"y",1.213633f));
		iTween.RotateTo(GameObject.Find("Skull_Cutter"),iTween.Hash("z",-345.9f));
		GameObject.Find("Cutter_Sound").GetComponent<AudioSource>().Stop();
		brain.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		blood=false;
		iTween.MoveTo(GameObject.Find("Skull_Cutter"),iTween.Hash("x",-10f));
		yield return new WaitForSeconds(0.5f);
		drag(GameObject.Find("Skull"));
		GameObject.Find("Skull1_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		iTween.MoveTo(GameObject.Find("Skull1_Indication"),iTween.Hash("x",-2.2906213f,"y",-3.849103f,"looptype",iTween.LoopType.loop));
	}
	/// <summary>
	/// The skull shrinks to half size and moves to the tray. skull_wait_again clears it.
	/// </summary>
	public void skull_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("Skull"),iTween.Hash("x",0.5f,"y",0.5f));
		iTween.MoveTo(GameObject.Find("Skull"),iTween.Hash("x",-0.11f,"y",-3.89f));
		StartCoroutine(skull_wait_again());
	}

	/// <summary>
	/// Clears the skull and brings in the blood remover. Three indicators appear, two with
	/// DownArrowEffect and one with LeftArrowEffect, one for each blood patch that Update watches.
	/// </summary>
	IEnumerator skull_wait_again()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Skull"),iTween.Hash("x",10f));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Blood_Remover"),iTween.Hash("x",0.9354894f,"y",-4.429473f));
		yield return new WaitForSeconds(0.3f);
		drag(GameObject.Find("Blood_Remover"));

		Scalebuttoneffect(GameObject.Find("Blood_Remover"));
		GameObject.Find("Blood_Indication1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find("Blood_Indication1").GetComponent<DownArrowEffect>().enabled=true;
		GameObject.Find("Blood_Indication2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find("Blood_Indication2").GetComponent<LeftArrowEffect>().enabled=true;
		GameObject.Find("Blood_Indication3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find("Blood_Indication3").GetComponent<DownArrowEffect>().enabled=true;
	}
	/// <summary>
	/// Drop handlers for the four bolts. Each one only starts its own boltN_wait.
	/// </summary>
	public void bolt1_drag()
	{
		
		StartCoroutine(bolt1_wait());
	}
	/// <summary>
	/// Turns Bolt1 with its Rotation component for 1.5 seconds under the drill sound, then disables
	/// its iTween component. The screwdriver is sent back with its collider reset to center zero
	/// and size 2.14 by 8.66. It can be dragged again after one second, and only then is Bolt2
	/// given a collider and an arrow.
	/// </summary>
	IEnumerator bolt1_wait()
	{	
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Bolt1").GetComponent<Rotation>().enabled=true;
		GameObject.Find("Drill_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("Bolt1").GetComponent<iTween>().enabled=false;
		GameObject.Find("Drill_Sound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Screw_Driver"),iTween.Hash("x",0.19f,"y",-7.65f));
		GameObject.Find("Screw_Driver").GetComponent<BoxCollider>().center=Vector2.zero;
		GameObject.Find("Screw_Driver").GetComponent<BoxCollider>().size = new Vector2(2.14f,8.66f);
		yield return new WaitForSeconds(1f);
		drag(GameObject.Find("Screw_Driver"));
		Scalebuttoneffect(GameObject.Find("Screw_Driver"));
		
		GameObject.Find("Bolt2").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("Bolt2_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		GameObject.Find("Bolt2_Indication").GetComponent<DownArrowEffect>().enabled=true;	

	}
	public void bolt2_drag()
	{
		
		StartCoroutine(bolt2_wait());
	}
	/// <summary>
	/// Same as bolt1_wait, one bolt later. Bolt2 is driven and then Bolt3 is unlocked.
	/// </summary>
	IEnumerator bolt2_wait()
	{	
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Bolt2").GetComponent<Rotation>().enabled=true;
		GameObject.Find("Drill_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("Bolt2").GetComponent<iTween>().enabled=false;
		GameObject.Find("Drill_Sound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Screw_Driver"),iTween.Hash("x",0.19f,"y",-7.65f));
		GameObject.Find("Screw_Driver").GetComponent<BoxCollider>().center=Vector2.zero;
		GameObject.Find("Screw_Driver").GetComponent<BoxCollider>().size = new Vector2(2.14f,8.66f);
		yield return new WaitForSeconds(1f);
		drag(GameObject.Find("Screw_Driver"));
		Scalebuttoneffect(GameObject.Find("Screw_Driver"));
		
		GameObject.Find("Bolt3").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("Bolt3_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		GameObject.Find("Bolt3_Indication").GetComponent<DownArrowEffect>().enabled=true;	

	}
	public void bolt3_drag()
	{
		
		StartCoroutine(bolt3_wait());
	}
	/// <summary>
	/// Same as bolt1_wait, one bolt later. Bolt3 is driven and then Bolt4 is unlocked.
	/// </summary>
	IEnumerator bolt3_wait()
	{	
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Bolt3").GetComponent<Rotation>().enabled=true;
		GameObject.Find("Drill_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("Bolt3").GetComponent<iTween>().enabled=false;
		GameObject.Find("Drill_Sound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Screw_Driver"),iTween.Hash("x",0.19f,"y",-7.65f));
		GameObject.Find("Screw_Driver").GetComponent<BoxCollider>().center=Vector2.zero;
		GameObject.Find("Screw_Driver").GetComponent<BoxCollider>().size = new Vector2(2.14f,8.66f);
		yield return new WaitForSeconds(1f);
		drag(GameObject.Find("Screw_Driver"));
		Scalebuttoneffect(GameObject.Find("Screw_Driver"));
		
		GameObject.Find("Bolt4").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("Bolt4_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		GameObject.Find("Bolt4_Indication").GetComponent<DownArrowEffect>().enabled=true;	

	}
	public void bolt4_drag()
	{
		
		StartCoroutine(bolt4_wait());
	}
	/// <summary>
	/// The last bolt finishes the skull. The head sprite becomes "head-skin-1" and Upper_Body is
	/// moved under Scene_7 so it no longer follows its former parent. It is later drawn at order 21
	/// and moved into place. The bolts and holes are hidden, and the needle comes in with its
	/// stitch arrows.
	/// </summary>
	IEnumerator bolt4_wait()
	{	
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Bolt4").GetComponent<Rotation>().enabled=true;
		GameObject.Find("Drill_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("head-skin-1");
		GameObject.Find("Upper_Body").transform.parent=GameObject.Find("Scene_7").transform;
		GameObject.Find("Bolt4").GetComponent<iTween>().enabled=false;
		GameObject.Find("Drill_Sound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Screw_Driver"),iTween.Hash("x",10f));
		
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SortingOrder=21;
		iTween.MoveTo(GameObject.Find("Upper_Body"),iTween.Hash("x",-0.66f,"y",1.018f));
		yield return new WaitForSeconds(0.5f);
		for(int i=1;i<=4;i++)
		{
			GameObject.Find("Bolt"+i.ToString()).GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
			GameObject.Find("Hole"+i.ToString()).GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		}
		iTween.MoveTo(GameObject.Find("Needle"),iTween.Hash("x",-0.05f,"y",-3.7f));
		yield return new WaitForSeconds(0.5f);
		s_arrows.SetActive(true);
		stich.SetActive(true);
		drag(GameObject.Find("Needle"));
		Scalebuttoneffect(GameObject.Find("Needle"));
	}
	/// <summary>
	/// The 0.3 second wait lets the button sound start before Application.LoadLevel loads build
	/// index 8.
	/// </summary>
	IEnumerator next_btn()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel(8);
	}
}
