/*
 * Runs one scene as a fixed chain of steps. Each step slides a tool into view, makes it draggable,
 * gives it a pulsing effect and shows a looping indicator, and the next tool appears only when
 * that step completes. Progress moves in two ways: public *_drag and button methods start timed
 * coroutines, and Update polls the counters mark, cuts, vein and inj plus two sprite alphas,
 * firing each follow-up once behind a bool guard. Every object is looked up by name with
 * GameObject.Find at the moment of use, so each named object must exist and be active when its
 * step runs. The chain ends in bandage_wait, which shows Next_Button, and next_btn then loads
 * another scene.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Scene5 : MonoBehaviour
{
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
    public GameObject blade_ind;
    /// <summary>
    /// Activated by cotton_wait together with col and arrows when the marker step begins.
    /// </summary>
    public GameObject depth;
    public GameObject col;
    /// <summary>
    /// Activated by mark_wait together with cut_col and blade_ind once marking is done.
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
    /// Particle system that bandage_wait plays at the end of the scene.
    /// </summary>
    public GameObject w_particles;
    public GameObject arrows;

    /// <summary>
    /// Update only reads mark, cuts and vein, and no method here assigns them. The marker, blade
    /// and vein steps therefore advance only when code elsewhere writes these public fields.
    /// </summary>
    [HideInInspector]
    public int mark;
    /// <summary>
    /// Update ends the blade step only when cuts equals exactly 11. A value that jumps past 11
    /// never triggers it.
    /// </summary>
    [HideInInspector]
    public int cuts;
    /// <summary>
    /// When vein equals 3, Update closes the vein step and offers Current_Tool.
    /// </summary>
    [HideInInspector]
    public int vein;
    /// <summary>
    /// One-shot guards, one per Update block. Each is set true before its block does any work, so
    /// the coroutine started there runs once even though the condition stays true on later frames.
    /// </summary>
    bool mark_helper, inj_helper, cotton_helper, cotton2_helper, blade_helper, vein_helper;
    /// <summary>
    /// inj starts at 6, and only injection_btn changes it, setting it to 0, which wakes Update's
    /// injection block. anim counts presses of Animation_button and selects the stage that anim_btn
    /// or anim_btn1 plays. current_wait and coin_wait1 reset it to 0.
    /// </summary>
    int inj = 6, anim;

    IEnumerator Start()
    {
        // GameManager.Instance is dereferenced at once, so it must exist before this scene starts.
        GameManager.Instance.scene = 1;
        yield return new WaitForSeconds(.5f);
        // A MoveTo given only x and y leaves z unchanged. Injection is slid in, then made
        // draggable and given ScaleBtnEffect. Its indicator appears half a second later.
        iTween.MoveTo(GameObject.Find("Injection"), iTween.Hash("x", -0.04f, "y", -3.82f));
        drag(GameObject.Find("Injection"));
        Scalebuttoneffect(GameObject.Find("Injection"));
        yield return new WaitForSeconds(.5f);
        GameObject.Find("Injection_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        // With looptype loop, the indicator replays this move from its starting position on every
        // cycle, repeating the same pointing motion toward the drop spot.
        iTween.MoveTo(GameObject.Find("Injection_Indication"), iTween.Hash("x", 0.15f, "y", -1.03f, "looptype", iTween.LoopType.loop));
    }
    #region UTILITY
    /// <summary>
    /// AddComponent does not check for an existing ScaleBtnEffect, so calling this twice on one
    /// object attaches two.
    /// </summary>
    public void Scalebuttoneffect(GameObject Givenobject)
    {

        Givenobject.AddComponent<ScaleBtnEffect>();
     
    }
    /// <summary>
    /// Destroy removes the effect at the end of the frame. iTween.Stop halts every iTween on the
    /// object, including a move in progress, and ScaleTo then eases the object back to scale 1 on x
    /// and y.
    /// </summary>
    public void Scalebuttoneffectdestroy(GameObject Givenobject)
    {
        Destroy(Givenobject.GetComponent<ScaleBtnEffect>());       
        iTween.Stop(Givenobject);
        iTween.ScaleTo(Givenobject, iTween.Hash("x", 1f, "y", 1f));
    }
    /// <summary>
    /// Adds a Drag2 component. Update removes it with dragdestroy when a tool's step is complete.
    /// </summary>
    public void drag(GameObject Givenobject)
    {
        Givenobject.AddComponent<Drag2>();
    }
    public void dragdestroy(GameObject Givenobject)
    {
        Destroy(Givenobject.GetComponent<Drag2>());
    }
    #endregion
    /// <summary>
    /// Each block pairs a completion test with its guard flag. On the first frame the test passes,
    /// the block removes the tool's dragging where needed, parks the tool at x = 10 and starts the
    /// coroutine that offers the next tool.
    /// </summary>
    void Update()
    {
        if (!mark_helper && mark == 11)
        {
            mark_helper = true;
            // Drag2 is removed before Marker is parked at x = 10. mark_wait then brings in the
            // Blade half a second later.
            dragdestroy(GameObject.Find("Marker"));
            iTween.MoveTo(GameObject.Find("Marker"), iTween.Hash("x", 10f));
            StartCoroutine(mark_wait());
        }
        if (!inj_helper && inj == 0)
        {
            inj_helper = true;
            StartCoroutine(inj_wait());
        }
        // This check runs every frame until it fires, so Liquid1_Chest must exist with a
        // tk2dSprite from scene start. It fires on the first frame that alpha is 0 or below.
        // Nothing in this class lowers that alpha.
        if (!cotton_helper)
        {
            if (GameObject.Find("Liquid1_Chest").GetComponent<tk2dSprite>().color.a <= 0)
            {
                cotton_helper = true;
                dragdestroy(GameObject.Find("Cotton"));
                iTween.MoveTo(GameObject.Find("Cotton"), iTween.Hash("x", 10f));
                StartCoroutine(cotton_wait());
            }
        }
        // Same pattern for the second liquid layer. Its completion leads to the bandage through
        // cotton2_wait.
        if (!cotton2_helper)
        {
            if (GameObject.Find("Liquid2_Chest").GetComponent<tk2dSprite>().color.a <= 0)
            {
                cotton2_helper = true;
                dragdestroy(GameObject.Find("Cotton2"));
                iTween.MoveTo(GameObject.Find("Cotton2"), iTween.Hash("x", 10f));
                StartCoroutine(cotton2_wait());
            }
        }
        if (!blade_helper && cuts == 11)
        {
            blade_helper =true;
            dragdestroy(GameObject.Find("Blade"));
            // Hides the Marks sprite that cotton_wait made visible at alpha 1.
            GameObject.Find("Marks").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            iTween.MoveTo(GameObject.Find("Blade"), iTween.Hash("x", 10f));
            StartCoroutine(blade_wait());
        }
        if (!vein_helper && vein == 3)
        {
            vein_helper = true;
            GameObject.Find("Wain_Bg").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Main_Red_Vein").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Main_Green_Vein").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Main_Blue_Vein").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1;
            iTween.MoveTo(GameObject.Find("Current_Tool"), iTween.Hash("x", 2.26f, "y", -4.03f));
            drag(GameObject.Find("Current_Tool"));

            GameObject.Find("Current_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            iTween.MoveTo(GameObject.Find("Current_Indication"), iTween.Hash("x", -0.16f, "y", 0.78f, "looptype", iTween.LoopType.loop));
            // The collider is enabled only now, together with the tool, so Current_Collider plays
            // no part before the vein step completes.
            GameObject.Find("Current_Collider").GetComponent<BoxCollider>().enabled = true;
        }
    }
    /// <summary>
    /// Bandage1 starts moving at 0.5 s and gains Drag2 and its effect at 1.0 s, once the move has
    /// had time to run.
    /// </summary>
    IEnumerator cotton2_wait()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Bandage1"), iTween.Hash("x", 0.09f, "y", -3.79f));
        yield return new WaitForSeconds(0.5f);
        drag(GameObject.Find("Bandage1"));
        Scalebuttoneffect(GameObject.Find("Bandage1"));
        GameObject.Find("Bandage_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        iTween.MoveTo(GameObject.Find("Bandage_Indication"), iTween.Hash("x", -0.07f, "y", 1.33f, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// Offers Opener1, the first of the two openers. opener1_drag later brings in Opener2.
    /// </summary>
    IEnumerator blade_wait()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 0.54f, "y", -3.923385f));
        drag(GameObject.Find("Opener1"));
        Scalebuttoneffect(GameObject.Find("Opener1"));
        GameObject.Find("Opener_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        iTween.MoveTo(GameObject.Find("Opener_Indication"), iTween.Hash("x", -0.1f, "y", -0.55f, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// At 0.5 s the Blade slides in and becomes draggable. At 1.0 s the cut helpers, the blade
    /// indicator and the Cut sprite appear.
    /// </summary>
    IEnumerator mark_wait()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Blade"), iTween.Hash("x", 0.37f, "y", -4.11f));
        drag(GameObject.Find("Blade"));
        Scalebuttoneffect(GameObject.Find("Blade"));
        yield return new WaitForSeconds(.5f);
        cut_col.SetActive(true);
        cut_depth.SetActive(true);
        blade_ind.SetActive(true);
        GameObject.Find("Cut").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        iTween.MoveTo(blade_ind, iTween.Hash("x", -0.19f, "y", -0.81f, "looptype", iTween.LoopType.loop));
    }

    /// <summary>
    /// All of the work happens before the only yield, so the trailing half-second wait delays
    /// nothing. Marks becomes visible here and is hidden again when cuts reaches 11.
    /// </summary>
    IEnumerator cotton_wait()
    {
        depth.SetActive(true);
        col.SetActive(true);
        GameObject.Find("Marks").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        iTween.MoveTo(GameObject.Find("Marker"), iTween.Hash("x", -0.16f, "y", -3.87f));
        drag(GameObject.Find("Marker"));
        Scalebuttoneffect(GameObject.Find("Marker"));
        arrows.SetActive(true);
        yield return new WaitForSeconds(.5f);
    }
    /// <summary>
    /// Timeline after inj reaches 0: Injection is parked at 0.5 s, Liquid1 slides in and becomes
    /// draggable at 1.0 s, and its indicator appears at 1.5 s.
    /// </summary>
    IEnumerator inj_wait()
    {
        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(GameObject.Find("Injection"), iTween.Hash("x", 10f));
        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(GameObject.Find("Liquid1"), iTween.Hash("x", -0.08f, "y", -3.66f));
        drag(GameObject.Find("Liquid1"));
        Scalebuttoneffect(GameObject.Find("Liquid1"));
        yield return new WaitForSeconds(.5f);
        GameObject.Find("Liquid1_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        iTween.MoveTo(GameObject.Find("Liquid1_Indication"), iTween.Hash("x", -0.23f, "y", -0.25f, "looptype", iTween.LoopType.loop));
    }
    #region DRAG
    /// <summary>
    /// Sets the injection at its target angle, enables its tk2dButton and shows a second indicator
    /// driven by DownArrowEffect. injection_btn switches both off again.
    /// </summary>
    public void injection_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Injection"), iTween.Hash("x", 1.33f, "y", -0.29f));
        iTween.RotateTo(GameObject.Find("Injection"), iTween.Hash("z", 124.849f));
        GameObject.Find("Injection").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Injection_Indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("Injection_Indication1").GetComponent<DownArrowEffect>().enabled = true;
    }
    /// <summary>
    /// Nothing in this class starts injection_btn. It plays "Injection_Losing1", waits 2.5 s for
    /// that animation, then sets inj to 0, which Update detects on its next frame.
    /// </summary>
    IEnumerator injection_btn()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        GameObject.Find("Injection").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Injection_Indication1").GetComponent<DownArrowEffect>().enabled = false;
        GameObject.Find("Injection_Indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("Injection").GetComponent<tk2dSpriteAnimator>().Play("Injection_Losing1");
        yield return new WaitForSeconds(2.5f);
        inj = 0;
    }
    public void liquid1_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Liquid1"), iTween.Hash("x", 0.69f, "y", -0.29f));
        iTween.RotateTo(GameObject.Find("Liquid1"), iTween.Hash("z", 96.25101f));
        StartCoroutine(liquid1_wait());
    }
    /// <summary>
    /// Liquid1_Chest scales to 1 over 5 s, while the particles stop at 2.5 s, so the scaling
    /// continues after the spray ends. Bottle and cap are parked at 3.0 s, Cotton arrives at 3.5 s
    /// and its indicator at 4.0 s.
    /// </summary>
    IEnumerator liquid1_wait()
    {
        GameObject.Find("Liquid1_Particle").GetComponent<ParticleSystem>().Play();
        iTween.ScaleTo(GameObject.Find("Liquid1_Chest"), iTween.Hash("x", 1f, "y", 1f, "time", 5f));
        yield return new WaitForSeconds(2.5f);
        GameObject.Find("Liquid1_Particle").GetComponent<ParticleSystem>().Stop();
        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(GameObject.Find("Liquid1"), iTween.Hash("x", 10f));
        iTween.MoveTo(GameObject.Find("Liquid1_cap"), iTween.Hash("x", 10f));
        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(GameObject.Find("Cotton"), iTween.Hash("x", -0.71f, "y", -3.59f));
        drag(GameObject.Find("Cotton"));
        Scalebuttoneffect(GameObject.Find("Cotton"));
        yield return new WaitForSeconds(.5f);
        GameObject.Find("Cotton_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        iTween.MoveTo(GameObject.Find("Cotton_Indication"), iTween.Hash("x", -0.29f, "y", -0.88f, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// Places Opener1 and, after half a second, offers Opener2 from the tray.
    /// </summary>
    public void opener1_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 1.38f, "y", -0.89f));
        StartCoroutine(opener1_wait());
    }
    IEnumerator opener1_wait()
    {
        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", 0.13f, "y", -3.923385f));
        drag(GameObject.Find("Opener2"));
        Scalebuttoneffect(GameObject.Find("Opener2"));
    }
    /// <summary>
    /// Once both openers are placed, Animation_button is enabled through both its tk2dButton and
    /// its BoxCollider, and the DOTween tweens with id "an" are played.
    /// </summary>
    public void opener2_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -1f, "y", -0.89f));
 
        
        GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        DG.Tweening.DOTween.Play("an");
        GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled = true;    
    }
    /// <summary>
    /// Each press runs one stage chosen by anim, then increments anim. Stages 0 to 3 move Opener1
    /// to x 1.52, 1.82, 2.2 and 2.5, and Opener2 to x -1.11, -1.45, -1.81 and -2.1, at speed 10
    /// instead of a fixed time, while Upper_Body changes from body-1 to body-4.
    /// </summary>
    IEnumerator anim_btn()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        // Only the first press pauses "an" and hides Animation_Indication and Cut.
        if (anim == 0)
        {
            DG.Tweening.DOTween.Pause("an");
            GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Cut").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 1.52f, "speed", 10f));
            iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -1.11f, "speed", 10f));
            GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-1");
        }
        if (anim == 1)
        {
            iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 1.82f, "speed", 10f));
            iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -1.45f, "speed", 10f));
            GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-2");
        }
        if (anim == 2)
        {
            iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 2.2f, "speed", 10f));
            iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -1.81f, "speed", 10f));
            GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-3");
        }
        if (anim == 3)
        {
            iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 2.5f, "speed", 10f));
            iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -2.1f, "speed", 10f));
            GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-4");
            // Stage 3 disables the button, so anim stops at 4 and no later stage runs.
            GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled = false;
            yield return new WaitForSeconds(.5f);
            GameObject.Find("Bg2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            // Every child of Bg2 must carry a tk2dSprite, because each one is made visible here.
            for (int b = 0; b < GameObject.Find("Bg2").transform.childCount; b++)
            {
                GameObject.Find("Bg2").transform.GetChild(b).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            }
            yield return new WaitForSeconds(.5f);
            // All three tools slide in, but only Bacteria_Cleaner becomes draggable now.
            // Food_Sucker and Coin_Picker are enabled in turn by bacteria_cleaner_drag and
            // food_sucker_drag.
            iTween.MoveTo(GameObject.Find("Bacteria_Cleaner"), iTween.Hash("x", -2.333241f, "y", -3.506083f));
            iTween.MoveTo(GameObject.Find("Food_Sucker"), iTween.Hash("x", -0.19f, "y", -3.94f));
            iTween.MoveTo(GameObject.Find("Coin_Picker"), iTween.Hash("x", 1.971347f, "y", -4.041049f));
            drag(GameObject.Find("Bacteria_Cleaner"));
            Scalebuttoneffect(GameObject.Find("Bacteria_Cleaner"));
            yield return new WaitForSeconds(0.3f);
            GameObject.Find("Bacteria_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            iTween.MoveTo(GameObject.Find("Bacteria_Indication"), iTween.Hash("x", 0.4166527f, "y", 0.7977076f, "looptype", iTween.LoopType.loop));
        }
        // In stages 0 to 2 this runs immediately. In stage 3 it runs only after the 0.5 + 0.5 +
        // 0.3 = 1.3 s of waits above.
        anim++;
    }
    public void scissor1_drag()
    {
        iTween.MoveTo(GameObject.Find("Scissor"), iTween.Hash("x", -0.09719778f, "y", -0.1745043f));
        StartCoroutine(scissor1_wait());
    }
    /// <summary>
    /// After half a second, the two sprite frames scesor-1 and scesor-2 play 0.3 s apart. The
    /// Scissor then returns to the tray, becomes draggable again and enables Vein2's collider for
    /// its second use.
    /// </summary>
    IEnumerator scissor1_wait()
    {
        yield return new WaitForSeconds(.5f);
        GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-1");
        yield return new WaitForSeconds(.3f);
        GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-2");
        yield return new WaitForSeconds(.3f);
        iTween.MoveTo(GameObject.Find("Scissor"), iTween.Hash("x", 0.1297063f, "y", -3.804967f));
        drag(GameObject.Find("Scissor"));
        Scalebuttoneffect(GameObject.Find("Scissor"));
        // FindObjectOfType returns the first active Drag1 it finds and returns null if there is
        // none, which would make this line throw.
        FindObjectOfType<Drag1>().s = 1;
        GameObject.Find("Vein2").GetComponent<BoxCollider>().enabled = true;
        yield return new WaitForSeconds(.5f);
        GameObject.Find("Scissor_Indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        iTween.MoveTo(GameObject.Find("Scissor_Indication1"), iTween.Hash("x", 0.7784072f, "y", 0.6806328f, "looptype", iTween.LoopType.loop));
    }
    public void scissor2_drag()
    {
        iTween.MoveTo(GameObject.Find("Scissor"), iTween.Hash("x", 0.8900281f, "y", 0.02534394f));
        iTween.RotateTo(GameObject.Find("Scissor"), iTween.Hash("z", -76f));
        StartCoroutine(scissor2_wait());
    }
    /// <summary>
    /// Plays the two scissor frames again, parks the Scissor at x = 10 and pauses the "heart"
    /// tweens.
    /// </summary>
    IEnumerator scissor2_wait()
    {
        yield return new WaitForSeconds(.5f);
        GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-1");
        yield return new WaitForSeconds(.3f);
        GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-2");
        yield return new WaitForSeconds(.3f);
        iTween.MoveTo(GameObject.Find("Scissor"), iTween.Hash("x", 10f));
        DG.Tweening.DOTween.Pause("heart");
       
        // Pausing leaves Old_Heart at whatever scale the tween had reached, so its scale is set
        // here before it becomes draggable.
        GameObject.Find("Old_Heart").transform.localScale = Vector2.one;
        drag(GameObject.Find("Old_Heart"));
        GameObject.Find("Heart_Indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        iTween.MoveTo(GameObject.Find("Heart_Indication1"), iTween.Hash("x", -0.4511945f, "y", -3.631367f, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// The old heart shrinks to half scale in the tray. After 1 s, old_wait parks it.
    /// </summary>
    public void old_heart_drag()
    {
        iTween.MoveTo(GameObject.Find("Old_Heart"), iTween.Hash("x", -0.05f, "y", -3.73f));
        iTween.ScaleTo(GameObject.Find("Old_Heart"), iTween.Hash("x", 0.5f, "y", 0.5f));
        StartCoroutine(old_wait());
    }
    /// <summary>
    /// Timeline: Old_Heart is parked at 1.0 s, Heart_Box and New_Heart slide in at 1.5 s, and
    /// New_Heart becomes draggable with its indicator at 2.0 s.
    /// </summary>
    IEnumerator old_wait()
    {
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("Old_Heart"), iTween.Hash("x", 10f));
        yield return new WaitForSeconds(.5f);

        iTween.MoveTo(GameObject.Find("Heart_Box"), iTween.Hash("x", 0.02f, "y", -3.64f));
        iTween.MoveTo(GameObject.Find("New_Heart"), iTween.Hash("x", -0.12f, "y", -2.97f));
        yield return new WaitForSeconds(.5f);
        drag(GameObject.Find("New_Heart"));
        
        GameObject.Find("New_Heart_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        iTween.MoveTo(GameObject.Find("New_Heart_Indication"), iTween.Hash("x", -0.1644857f, "y", 0.6239989f, "looptype", iTween.LoopType.loop));
    }
    public void new_heart_drag()
    {
        iTween.MoveTo(GameObject.Find("New_Heart"), iTween.Hash("x", 0.1702652f, "y", 1.143213f));
        iTween.ScaleTo(GameObject.Find("New_Heart"), iTween.Hash("x", 1f, "y", 1f));
        // Raising the sorting order to 6 draws New_Heart above sprites with a lower order in the
        // same sorting layer.
        GameObject.Find("New_Heart").GetComponent<tk2dSprite>().SortingOrder = 6;
        iTween.MoveTo(GameObject.Find("Heart_Box"), iTween.Hash("x", 10f));
      
        StartCoroutine(new_heart_wait());
    }
    /// <summary>
    /// Wain_Bg appears at 1 s and camera_zoom starts alongside without being awaited. One second
    /// later, each child of Wain_Bg is shown and has its BoxCollider enabled, so every child needs
    /// both components. Update watches vein reaching 3 to close this step.
    /// </summary>
    IEnumerator new_heart_wait()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("Wain_Bg").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        StartCoroutine(camera_zoom());
        yield return new WaitForSeconds(1f);
        for(int c = 0; c <GameObject.Find("Wain_Bg").transform.childCount; c++)
        {
            GameObject.Find("Wain_Bg").transform.GetChild(c).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Wain_Bg").transform.GetChild(c).GetComponent<BoxCollider>().enabled = true;
        }
        drag(GameObject.Find("New_Vein1"));
        drag(GameObject.Find("New_Vein2"));
        drag(GameObject.Find("New_Vein3"));
    }
    /// <summary>
    /// The _2dxFX_Lightning effect on Tool1 is enabled here and destroyed two seconds later in
    /// current_wait.
    /// </summary>
    public void current_drag()
    {
        iTween.MoveTo(GameObject.Find("Current_Tool"), iTween.Hash("x", 1.21f, "y", -1.67f));
        GameObject.Find("Tool1").GetComponent<_2dxFX_Lightning>().enabled = true;
        StartCoroutine(current_wait());
    }
    IEnumerator current_wait()
    {
        yield return new WaitForSeconds(2f);
        Destroy(GameObject.Find("Tool1").GetComponent<_2dxFX_Lightning>());
        yield return new WaitForSeconds(.5f);
        DG.Tweening.DOTween.Play("new_heart");
        iTween.MoveTo(GameObject.Find("Current_Tool"), iTween.Hash("x", 10f));
        // Rewiring ActionDown to "anim_btn1" makes the same button run the reverse opener
        // sequence. Setting anim to 0 makes it start at the first stage.
        GameObject.Find("Animation_button").GetComponent<tk2dButton>().ActionDown = "anim_btn1";
        GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        DG.Tweening.DOTween.Play("an");
        anim = 0;
    }
    /// <summary>
    /// Mirrors anim_btn in reverse. Opener1 moves to x 2.17, 1.83, 1.52 and 1.36, Opener2 to -1.86,
    /// -1.46, -1.12 and -0.96, and Upper_Body goes from body-3 down to body-0.
    /// </summary>
    IEnumerator anim_btn1()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        if (anim == 0)
        {
            DG.Tweening.DOTween.Pause("an");
            GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 2.17f, "speed", 10f));
            iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -1.86f, "speed", 10f));
            GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-3");
        }
        if (anim == 1)
        {
            iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 1.83f, "speed", 10f));
            iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -1.46f, "speed", 10f));
            GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-2");
        }
        if (anim == 2)
        {
            iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 1.52f, "speed", 10f));
            iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -1.12f, "speed", 10f));
            GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-1");
        }
        if (anim == 3)
        {
            iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 1.36f, "speed", 10f));
            iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -0.96f, "speed", 10f));
            GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-0");
            // The final stage shows Cut again and disables the button. After 0.5 s it parks the
            // openers on opposite sides at x 10 and -10. At 1.0 s it brings in the Needle, and at
            // 1.5 s it makes the Needle draggable and enables Cut_Again_Collider1.
            GameObject.Find("Cut").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled = false;
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 10f));
            iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -10f));
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("Needle"), iTween.Hash("x", -0.05f, "y", -3.7f));
            yield return new WaitForSeconds(0.5f);
            drag(GameObject.Find("Needle"));
            Scalebuttoneffect(GameObject.Find("Needle"));
            GameObject.Find("Needle_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            iTween.MoveTo(GameObject.Find("Needle_Indication"), iTween.Hash("x", -0.24f, "y", 0.92f, "looptype", iTween.LoopType.loop));
            GameObject.Find("Cut_Again_Collider1").GetComponent<BoxCollider>().enabled = true;
        }
        anim++;
    }
    #endregion
  
    /// <summary>
    /// 80 steps of +0.005 add 0.4 to ZoomFactor, for example 1 to 1.4. Each step waits at least
    /// 0.01 s and resumes on a frame, so at 60 fps each step takes about a frame, roughly 1.3 s in
    /// total.
    /// </summary>
    IEnumerator camera_zoom()
    {
        for (int i = 80; i > 0; i--)
        {
            yield return new WaitForSeconds(0.01f);
            GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor += 0.005f;
        }
    }
  
    /// <summary>
    /// Only starts needle_wait. The Needle itself is not moved or parked here.
    /// </summary>
    public void needle_drag()
    {
        StartCoroutine(needle_wait());
    }
    IEnumerator needle_wait()
    {
        yield return new WaitForSeconds(0.5f);
        // DOJump arcs Liquid2 to (-0.08, -3.66) with jump power 2, one jump and a duration of 0.5
        // s. The Vector2 converts to a Vector3 with z = 0.
        GameObject.Find("Liquid2").transform.DOJump(new Vector2(-0.08f, -3.66f), 2, 1, 0.5f);
        drag(GameObject.Find("Liquid2"));
        Scalebuttoneffect(GameObject.Find("Liquid2"));
        yield return new WaitForSeconds(.5f);
        GameObject.Find("Liquid2_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        iTween.MoveTo(GameObject.Find("Liquid2_Indication"), iTween.Hash("x", -0.15f, "y", -0.61f, "looptype", iTween.LoopType.loop));
    }
  
    public void liquid2_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Liquid2"), iTween.Hash("x", 0.73f, "y", 0.43f));
        iTween.RotateTo(GameObject.Find("Liquid2"), iTween.Hash("z", 96.25101f));
        StartCoroutine(liquid2_wait());
    }
    /// <summary>
    /// Same timeline as liquid1_wait: the spray stops at 2.5 s, bottle and cap are parked at 3.0 s,
    /// Cotton2 arrives at 3.5 s and its indicator at 4.0 s. The cotton2 block in Update then waits
    /// on Liquid2_Chest's alpha.
    /// </summary>
    IEnumerator liquid2_wait()
    {
        GameObject.Find("Liquid2_Particle").GetComponent<ParticleSystem>().Play();
        iTween.ScaleTo(GameObject.Find("Liquid2_Chest"), iTween.Hash("x", 1f, "y", 1f, "time", 5f));
        yield return new WaitForSeconds(2.5f);
        GameObject.Find("Liquid2_Particle").GetComponent<ParticleSystem>().Stop();
        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(GameObject.Find("Liquid2"), iTween.Hash("x", 10f));
        iTween.MoveTo(GameObject.Find("Liquid2_cap"), iTween.Hash("x", 10f));
        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(GameObject.Find("Cotton2"), iTween.Hash("x", -0.71f, "y", -3.59f));
        drag(GameObject.Find("Cotton2"));
        Scalebuttoneffect(GameObject.Find("Cotton2"));
        yield return new WaitForSeconds(.5f);
        GameObject.Find("Cotton2_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        iTween.MoveTo(GameObject.Find("Cotton2_Indication"), iTween.Hash("x", -0.16f, "y", -0.32f, "looptype", iTween.LoopType.loop));
    }
    public void bandage_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Bandage1"), iTween.Hash("x", 0.141f, "y", 2.061f));
        StartCoroutine(bandage_wait());
    }
    /// <summary>
    /// Bandage1 moves down to y -2.71 while Bandage scales to 1 in y, both over 3 s, so the two
    /// stay in step. The 3.5 s wait covers that time before the winning sound, the particles and
    /// Next_Button.
    /// </summary>
    IEnumerator bandage_wait()
    {
        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(GameObject.Find("Bandage1"), iTween.Hash("y", -2.71f, "time", 3f));
        iTween.ScaleTo(GameObject.Find("Bandage"), iTween.Hash("y", 1f, "time", 3f));
        GameObject.Find("Bandage_Sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3.5f);
        iTween.MoveTo(GameObject.Find("Bandage1"), iTween.Hash("x", 10f));
        GameObject.Find("Winning_Sound").GetComponent<AudioSource>().Play();
        w_particles.GetComponent<ParticleSystem>().Play();
        iTween.MoveTo(GameObject.Find("Next_Button"), iTween.Hash("x", 2.5f, "y", 2.922711f));
    }
    /// <summary>
    /// Offers Food_Sucker as the second cleaning tool. Bacteria_Cleaner keeps its Drag2.
    /// </summary>
    public void bacteria_cleaner_drag()
    {
        GameObject.Find("Food_Sucker_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        iTween.MoveTo(GameObject.Find("Food_Sucker_Indication"), iTween.Hash("x", 0.55f, "y", 0.05f, "looptype", iTween.LoopType.loop));
        drag(GameObject.Find("Food_Sucker"));
        Scalebuttoneffect(GameObject.Find("Food_Sucker"));
    }
    /// <summary>
    /// Offers Coin_Picker and enables the Coin collider that it acts on.
    /// </summary>
    public void food_sucker_drag()
    {
        GameObject.Find("Coin_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        iTween.MoveTo(GameObject.Find("Coin_Indication"), iTween.Hash("x", 1.09f, "y", 1.29f, "looptype", iTween.LoopType.loop));

        drag(GameObject.Find("Coin_Picker"));
        Scalebuttoneffect(GameObject.Find("Coin_Picker"));
        GameObject.Find("Coin").GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Deactivates Thing1, parks Coin_Picker and then hides Bg2 and all its children, undoing the
    /// reveal in anim_btn stage 3. GameObject.Find cannot locate an inactive object, so Thing1
    /// cannot be found by name after this.
    /// </summary>
    IEnumerator coin_wait1()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(.5f);
        GameObject.Find("Thing1").SetActive(false);
        iTween.MoveTo(GameObject.Find("Coin_Picker"), iTween.Hash("x", 10f));
        yield return new WaitForSeconds(.5f);
        for (int w = 0; w < GameObject.Find("Bg2").transform.childCount; w++)
        {
            GameObject.Find("Bg2").transform.GetChild(w).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        }
        GameObject.Find("Bg2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        yield return new WaitForSeconds(0.3f);
        // Same button rewiring as current_wait: presses now reach anim_btn1 starting from stage 0.
        GameObject.Find("Animation_button").GetComponent<tk2dButton>().ActionDown = "anim_btn1";
        GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        DG.Tweening.DOTween.Play("an");
        anim = 0;
    }
    public void coin_picker_drag()
    {
        StartCoroutine(coin_wait1());
    }
    /// <summary>
    /// The 0.3 s wait lets Button_Sound start before LoadLevel replaces the scene with the one at
    /// build index 8, which destroys this scene's objects.
    /// </summary>
    IEnumerator next_btn()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel(8);
    }
}
