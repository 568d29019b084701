/*
 * Moves a tool of the lung surgery with the mouse and reports to the scene's Scene6, as Drag does
 * for SceneThree. On press it keeps the grab point and the start, plays the pick sound, stops the
 * tool's scale effect and hides its hint. While dragging, a tool that reaches the box around the
 * end of its hint arrow leaves the drag and starts its step; the cottons rub the chest liquid
 * away. The marker, blade, laser and needle work by contact instead. On release the tool goes
 * back, and its scale effect and hint come back.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag3 : MonoBehaviour
{
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	private Vector3 screenPoint;
	private Vector3 offset;
	private Vector3 pos;

	void OnMouseDown()
	{
		offset = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = true;
		pos = this.gameObject.transform.position;
		GameObject.Find("Pick_Sound").GetComponent<AudioSource>().Play();
		// Every tool of this scene was given a scale effect along with its drag.
		FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);
		GameObject h = hint();
		if (h != null)
		{
			h.GetComponent<iTween>().enabled = false;
			h.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		}

		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}

	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		transform.position = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		Scene6 scene = FindObjectOfType<Scene6>();
		string n = this.gameObject.transform.name;

		// Each target is the end point of the tool's hint arrow in Scene6.
		if (n == "Injection" && near(0.52f, 0.8f)) { scene.dragdestroy(gameObject); scene.injection_drag(); }
		if (n == "Liquid1" && near(-0.32f, 0.28f)) { scene.dragdestroy(gameObject); scene.liquid1_drag(); }
		if (n == "Opener1" && near(-0.1f, -0.55f)) { scene.dragdestroy(gameObject); scene.opener1_drag(); }
		if (n == "Opener2" && near(-0.1f, -0.55f)) { scene.dragdestroy(gameObject); scene.opener2_drag(); }
		if (n == "Bacteria_Cleaner" && near(1.14f, 0.45f)) { scene.dragdestroy(gameObject); scene.bacteria_cleaner_drag(); }
		// The scene picks the pore from its tube count, so all four drops share one target.
		if (n == "Tube" && near(1.24f, 0.59f)) { scene.dragdestroy(gameObject); scene.tube_drag(); }
		if (n == "Liquid2" && near(-0.09f, -0.07f)) { scene.dragdestroy(gameObject); scene.liquid2_drag(); }
		if (n == "Bandage1" && near(-0.07f, 1.33f)) { scene.dragdestroy(gameObject); scene.bandage_drag(); }

		// Rubbing: each frame over the liquid takes some of it off; Scene6.Update ends the step
		// once it is gone.
		if (n == "Cotton" && near(0f, 0.33f)) rub("Liquid1_Chest");
		if (n == "Cotton2" && near(-0.16f, -0.32f)) rub("Liquid2_Chest");

		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	void OnTriggerEnter(Collider other)
	{
		Scene6 scene = FindObjectOfType<Scene6>();
		string n = this.gameObject.transform.name;

		// A marking or cutting point counts once: it shows and its collider goes off.
		bool marked = n == "Marker" && other.transform.parent == scene.col.transform;
		bool cut = n == "Blade" && other.transform.parent == scene.cut_col.transform;
		if (marked || cut)
		{
			other.GetComponent<BoxCollider>().enabled = false;
			other.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			if (marked) scene.mark++;
			else scene.cuts++;
		}

		// Each pore is lasered once; the scene stops the sound at the fourth.
		for (int a = 1; a <= 4; a++)
		{
			if (n == "Laser" && other.transform.name == "Pore" + a.ToString())
			{
				other.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Pore" + a.ToString() + "_Indication").GetComponent<DownArrowEffect>().enabled = false;
				GameObject.Find("Pore" + a.ToString() + "_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("Laser_Sound").GetComponent<AudioSource>().Play();
				scene.pore++;
			}
		}

		if (n == "Needle" && other.transform.name == "Cut_Again_Collider1")
		{
			scene.dragdestroy(gameObject);
			scene.needle_drag();
		}
	}

	void OnMouseUp()
	{
		Cursor.visible = true;
		this.gameObject.transform.position = pos;
		FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
		GameObject h = hint();
		if (h != null)
		{
			h.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			h.GetComponent<iTween>().enabled = true;
		}

		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}

	// True while the tool is inside the box around (x, y).
	bool near(float x, float y)
	{
		Vector3 p = transform.position;
		return p.x > x - 0.6f && p.x < x + 0.6f && p.y > y - 0.6f && p.y < y + 0.6f;
	}

	void rub(string liquid)
	{
		tk2dSprite sprite = GameObject.Find(liquid).GetComponent<tk2dSprite>();
		sprite.color = new Color(1f, 1f, 1f, sprite.color.a - 0.02f);
	}

	// The looping hint arrow of this tool, or null where it has none. The openers share one
	// arrow, and the tube keeps its arrow for all four drops: the arrow goes with the last.
	GameObject hint()
	{
		string n = this.gameObject.transform.name;
		if (n == "Blade") return FindObjectOfType<Scene6>().blade_ind;
		if (n == "Opener2") return GameObject.Find("Opener_Indication");
		if (n == "Tube" && FindObjectOfType<Scene6>().tube == 3) return GameObject.Find("Tube_Indication");
		if (n == "Bacteria_Cleaner") return GameObject.Find("Bacteria_Indication");
		if (n == "Bandage1") return GameObject.Find("Bandage_Indication");
		if (n == "Injection" || n == "Liquid1" || n == "Cotton" || n == "Needle" || n == "Liquid2" || n == "Cotton2")
			return GameObject.Find(n + "_Indication");
		return null;
	}
}
