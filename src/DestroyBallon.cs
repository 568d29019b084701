/*
 * Pops this object when it is left-clicked, reacting only if the collider under the cursor is its
 * own. Objects tagged balloon fly a gift copy to the score object and raise the shared score,
 * capped at 25. Objects tagged empty just burst. Both cases reuse the one scene particle system
 * and pop sound.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using DG.Tweening.Plugins.Options;

public class DestroyBallon : MonoBehaviour
{
	
	// Use this for initialization
	void Start () {
		InvokeRepeating("checkBalloonPosition", 1, 1);
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonDown(0))
		{
			Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		    // A zero direction makes the ray test only the clicked point, so it returns whatever
		    // collider lies under the cursor; each balloon acts only when that collider is its own.
		    RaycastHit2D hit =    Physics2D.Raycast(pos, Vector2.zero);
			if(hit.collider != null && hit.collider.gameObject == gameObject)
			{
				Debug.Log(hit.collider.name);
				if(transform.tag == "balloon")
				{
					print("gift");
					GameObject.Find("balloonParticle").transform.position = new Vector2(gameObject.transform.position.x,gameObject.transform.position.y+0.5f);
					GameObject.Find("balloonParticle").GetComponent<ParticleSystem>().Play();
					
					// The scene object named gift_new serves as a template; each clone starts 0.5
					// units above the balloon, and its sprite is set from the balloon's third
					// child.
					GameObject gift =  (GameObject) Instantiate(GameObject.Find("gift_new"),new Vector2(gameObject.transform.position.x,gameObject.transform.position.y+0.5f),Quaternion.identity);
					gift.transform.GetComponent<tk2dSprite>().SetSprite(gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().CurrentSprite.name);
					print(gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().CurrentSprite.name);
					//gift moves to scoreboard
					gift.transform.DOMove(GameObject.Find("score").transform.position,0.5f);
					// Shrinking to zero over the same 0.5 seconds as the move makes the gift
					// vanish as it reaches the score.
					gift.transform.DOScale(new Vector2(0,0),0.5f);
					// Destroy takes effect at frame end, so the scoring and sound below still run.
					Destroy(gameObject);
					// Raises the score only below 25, so 24 becomes 25 and 25 stays 25; the next
					// check pulls any larger value back to 25.
					if(FindObjectOfType<BalloonGamePlay>().ScoreCounter <25)
					FindObjectOfType<BalloonGamePlay>().ScoreCounter++;
					if(FindObjectOfType<BalloonGamePlay>().ScoreCounter > 25)
					{
						FindObjectOfType<BalloonGamePlay>().ScoreCounter =25;
					}
					GameObject.Find("s_pop").GetComponent<AudioSource>().Play();
				
				}
				
				if(hit.collider.tag == "empty")
				{
					print("empty");
					GameObject.Find("balloonParticle").transform.position = new Vector2(gameObject.transform.position.x,gameObject.transform.position.y+0.5f);
					GameObject.Find("balloonParticle").GetComponent<ParticleSystem>().Play();
					Destroy(gameObject);
					GameObject.Find("s_pop").GetComponent<AudioSource>().Play();
				}
			}
		}
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds(1);
	}
	void checkBalloonPosition()
	{
	}
}
