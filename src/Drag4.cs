/*
 * Moves a tool of the brain surgery with the mouse and reports its progress to the scene's Scene7
 * controller, as Drag does for SceneThree. On press it records the start position, plays the pick
 * sound, stops the tool's scale effect and hides its hint. While dragging, a placed tool is checked
 * against a box around the end of its hint arrow, and the cotton and the blood remover rub their
 * stains. Marks, cuts, stitches, bolts and the screwdriver advance when their collider enters
 * another. On release the tool returns to where the press began, and its scale effect and hint
 * come back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag4 : MonoBehaviour
{
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	private Vector3 screenPoint;
	private Vector3 offset;
	private Vector3 pos;
	/// <summary>
	/// Whether the tool had a scale effect at press time; only then is it given back on release.
	/// </summary>
	private bool effect;

	void OnMouseDown()
	{
		offset = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = true;
		pos = this.gameObject.transform.position;
		GameObject.Find("Pick_Sound").GetComponent<AudioSource>().Play();
		effect = GetComponent<ScaleBtnEffect>() != null;
		if (effect)
		{
			FindObjectOfType<Scene7>().Scalebuttoneffectdestroy(gameObject);
		}
		foreach (GameObject hint in hints())
		{
			hint.GetComponent<iTween>().enabled = false;
			hint.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		}

		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}

	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;
		Scene7 scene = FindObjectOfType<Scene7>();

		// Each target is the end point of the tool's hint arrow in Scene7.
		if (this.gameObject.transform.name == "Injection" && near(-0.14f, 1.75f))
		{
			scene.dragdestroy(gameObject);
			scene.injection_drag();
		}
		if (this.gameObject.transform.name == "Liquid1" && near(-0.97f, 1.56f))
		{
			scene.dragdestroy(gameObject);
			scene.liquid1_drag();
		}
		if (this.gameObject.transform.name == "Picker" && near(-0.992159f, 0.7702894f))
		{
			scene.dragdestroy(gameObject);
			scene.picker_drag();
		}
		if (this.gameObject.transform.name == "Picker2" && near(-0.28f, -3.48f))
		{
			scene.dragdestroy(gameObject);
			scene.picker2_drag();
		}
		if (this.gameObject.transform.name == "Skull_Cutter" && near(-1.17f, 0.94f))
		{
			scene.dragdestroy(gameObject);
			scene.skull_cutter_drag();
		}
		if (this.gameObject.transform.name == "Skull" && near(-2.2906213f, -3.849103f))
		{
			scene.dragdestroy(gameObject);
			scene.skull_drag();
		}
		if (this.gameObject.transform.name == "Liquid2" && near(-1.021753f, 1.339202f))
		{
			scene.dragdestroy(gameObject);
			scene.liquid2_drag();
		}

		// Rubbing: the scene's Update ends the step once the stains are at alpha 0 or below.
		if (this.gameObject.transform.name == "Cotton")
		{
			rub("Liquid1_Chest");
		}
		if (this.gameObject.transform.name == "Cotton2")
		{
			rub("Liquid2_Chest");
		}
		if (this.gameObject.transform.name == "Blood_Remover")
		{
			rub("Blood1");
			rub("Blood2");
			rub("Blood3");
		}

		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	void OnTriggerEnter(Collider other)
	{
		Scene7 scene = FindObjectOfType<Scene7>();

		// A point counts once: it shows and its collider goes off.
		if (this.gameObject.transform.name == "Marker" && other.transform.parent == scene.col.transform)
		{
			point(other);
			scene.mark++;
		}
		if (this.gameObject.transform.name == "Blade" && other.transform.parent == scene.cut_col.transform)
		{
			point(other);
			scene.cuts++;
		}
		if (this.gameObject.transform.name == "Needle" && other.transform.parent == scene.stich.transform)
		{
			point(other);
			scene.stitch++;
		}

		// Bolt k goes into Hole k only, and stays there.
		if (this.gameObject.transform.name.StartsWith("Bolt") && other.transform.name == "Hole" + this.gameObject.transform.name.Substring(4))
		{
			scene.dragdestroy(gameObject);
			transform.position = other.transform.position;
			scene.bolt++;
		}

		// Only the bolt whose turn it is has its collider on; it goes off so a later contact
		// cannot undo the same bolt twice.
		if (this.gameObject.transform.name == "Screw_Driver" && other.transform.name.StartsWith("Bolt"))
		{
			other.GetComponent<BoxCollider>().enabled = false;
			scene.dragdestroy(gameObject);
			if (other.transform.name == "Bolt1") scene.bolt1_drag();
			if (other.transform.name == "Bolt2") scene.bolt2_drag();
			if (other.transform.name == "Bolt3") scene.bolt3_drag();
			if (other.transform.name == "Bolt4") scene.bolt4_drag();
		}
	}

	void OnMouseUp()
	{
		Cursor.visible = true;
		this.gameObject.transform.position = pos;
		if (effect)
		{
			FindObjectOfType<Scene7>().Scalebuttoneffect(gameObject);
		}
		foreach (GameObject hint in hints())
		{
			hint.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			hint.GetComponent<iTween>().enabled = true;
		}

		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}

	/// <summary>
	/// The hint arrows of this tool: Name_Indication unless named here. The blood remover's are
	/// those of the stains still there, the screwdriver's that of the bolt whose collider is on.
	/// </summary>
	List<GameObject> hints()
	{
		List<GameObject> found = new List<GameObject>();
		string tool = this.gameObject.transform.name;
		if (tool == "Marker") found.Add(FindObjectOfType<Scene7>().m_ind);
		else if (tool == "Blade") found.Add(FindObjectOfType<Scene7>().blade_ind);
		else if (tool == "Skull_Cutter") found.Add(GameObject.Find("Skull_Indication"));
		else if (tool == "Skull") found.Add(GameObject.Find("Skull1_Indication"));
		else if (tool == "Blood_Remover")
		{
			for (int k = 1; k <= 3; k++)
				if (GameObject.Find("Blood" + k).GetComponent<tk2dSprite>().color.a > 0f)
					found.Add(GameObject.Find("Blood_Indication" + k));
		}
		else if (tool == "Screw_Driver")
		{
			for (int k = 1; k <= 4 && found.Count == 0; k++)
				if (GameObject.Find("Bolt" + k).GetComponent<BoxCollider>().enabled)
					found.Add(GameObject.Find("Bolt" + k + "_Indication"));
		}
		else if (!tool.StartsWith("Bolt") && tool != "Needle") found.Add(GameObject.Find(tool + "_Indication"));
		return found;
	}

	// Inside a box 0.5 each way around the point.
	bool near(float x, float y)
	{
		return Math.Abs(transform.position.x - x) < 0.5f && Math.Abs(transform.position.y - y) < 0.5f;
	}

	// Each drag frame within 0.6 of the stain takes 0.05 off its alpha, until it is gone.
	void rub(string stain)
	{
		tk2dSprite sprite = GameObject.Find(stain).GetComponent<tk2dSprite>();
		Vector3 at = sprite.transform.position;
		if (sprite.color.a > 0f && Math.Abs(transform.position.x - at.x) < 0.6f && Math.Abs(transform.position.y - at.y) < 0.6f)
		{
			sprite.color = new Color(1f, 1f, 1f, sprite.color.a - 0.05f);
		}
	}

	void point(Collider other)
	{
		other.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		other.enabled = false;
	}
}
