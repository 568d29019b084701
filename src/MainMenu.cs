/*
 * Plays a timed intro for a menu scene. The background container slides down over five seconds
 * while a red overlay blinks, and then the tray, medical sprites, titles and buttons are moved
 * into place one after another with iTween and DOTween. The shared bg flag ends the blinking loop
 * once the slide is done. Three button coroutines play a click sound, wait briefly, then load the
 * next scene or open a link taken from a Links_Fun object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;


public class MainMenu : MonoBehaviour {

    /// <summary>
    /// Stays false while the background slides; red_bg checks it after each blink and stops
    /// rescheduling itself once Start sets it true.
    /// </summary>
    bool bg;

	// Use this for initialization
	IEnumerator Start () {
        bg = false;
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Bg_Container"), iTween.Hash("y",-13.6f,"time",5f,"easetype",iTween.EaseType.linear));
        // Started, not awaited, so the blinking runs alongside the rest of the sequence.
        StartCoroutine(red_bg());
        yield return new WaitForSeconds(5f);
        bg = true;
        yield return new WaitForSeconds(0.8f);
        GameObject.Find("Red").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
        iTween.MoveTo(GameObject.Find("Tray"), iTween.Hash("x", 0f, "y", -3.97f));
        yield return new WaitForSeconds(0.3f);
        iTween.MoveTo(GameObject.Find("Medical1"), iTween.Hash("x", 2.69f, "y", 1.16f, "easetype", iTween.EaseType.easeOutBack));
        iTween.MoveTo(GameObject.Find("Medical2"), iTween.Hash("x", -2.83f, "y", 1.16f, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("Title1").transform.DOJump(new Vector2(0f,3.1f), 2f, 1, 0.5f);
        GameObject.Find("Title2").transform.DOJump(new Vector2(-0.07f, 1.94f), 2f, 1, 0.5f);
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Play_Button").transform.DOJump(new Vector2(0f, -2.28f), 2f, 1, 0.5f);
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("More_Button").transform.DOJump(new Vector2(2.31f, -2.61f), 2f, 1, 0.5f);
        GameObject.Find("Privacy_policy").transform.DOJump(new Vector2(-2.3f, -2.61f), 2f, 1, 0.5f);
    }
	
	/// <summary>
	/// One blink lasts 0.8 seconds: the overlay shows at 35% alpha after 0.4 s and clears after
	/// another 0.4 s, then a fresh coroutine repeats this while bg is false.
	/// </summary>
	IEnumerator red_bg () {
        yield return new WaitForSeconds(0.4f);
        GameObject.Find("Red").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.35f);
        yield return new WaitForSeconds(0.4f);
        GameObject.Find("Red").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        if (!bg)
        {
            StartCoroutine(red_bg());
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    IEnumerator play_btn ()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        // The short wait gives the click sound time to be heard before the scene changes.
        yield return new WaitForSeconds(0.3f);
        // Loads the scene whose build index follows the current one, so index 0 goes to 1.
        Application.LoadLevel(Application.loadedLevel+1);
    }

    IEnumerator more_btn ()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        // Waits so the click sound is heard before the link opens.
        yield return new WaitForSeconds(0.3f);
        Application.OpenURL(FindObjectOfType<Links_Fun>().more);
    }

    IEnumerator privacy_btn()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.3f);
        Application.OpenURL(FindObjectOfType<Links_Fun>().privacy);
    }
}
