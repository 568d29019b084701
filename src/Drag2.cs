/*
 * Moves a tool of the stomach surgery with the mouse and reports its progress to the scene's Scene5
 * controller, as Drag does for SceneThree. On press it records the start position, plays the pick
 * sound, stops the tool's scale effect and hides its hint. While dragging, a tool arrives once it is
 * within a box around the point its hint arrow runs to; the cottons rub their liquid off there
 * instead. The Marker and Blade count the points they touch, and the Coin_Picker and Needle arrive
 * when their collider enters a named collider. On release the tool returns to where the press
 * began, and its scale effect and hint come back.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag2 : MonoBehaviour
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
        // Every tool Scene5 hands over pulses with a scale effect.
        FindObjectOfType<Scene5>().Scalebuttoneffectdestroy(gameObject);
        GameObject hint = indication();
        if (hint != null)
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
        transform.position = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        Scene5 scene = FindObjectOfType<Scene5>();

        // The targets are the end points of the hint arrows' paths in Scene5; Opener2 has no hint
        // and goes where Opener1's pointed.
        switch (this.gameObject.transform.name)
        {
            case "Injection": arrive(0.15f, -1.03f, scene.injection_drag); break;
            case "Liquid1": arrive(-0.23f, -0.25f, scene.liquid1_drag); break;
            case "Cotton": rub(-0.29f, -0.88f, "Liquid1_Chest"); break;
            case "Opener1": arrive(-0.1f, -0.55f, scene.opener1_drag); break;
            case "Opener2": arrive(-0.1f, -0.55f, scene.opener2_drag); break;
            case "Bacteria_Cleaner": arrive(0.4166527f, 0.7977076f, scene.bacteria_cleaner_drag); break;
            case "Food_Sucker": arrive(0.55f, 0.05f, scene.food_sucker_drag); break;
            case "Liquid2": arrive(-0.15f, -0.61f, scene.liquid2_drag); break;
            case "Cotton2": rub(-0.16f, -0.32f, "Liquid2_Chest"); break;
            case "Bandage1": arrive(-0.07f, 1.33f, scene.bandage_drag); break;
        }

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    void OnTriggerEnter(Collider other)
    {
        Scene5 scene = FindObjectOfType<Scene5>();
        // A point counts once: it shows and its collider goes off. Update waits for 11 of each.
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

        if (this.gameObject.transform.name == "Coin_Picker" && other.transform.name == "Coin")
        {
            scene.dragdestroy(gameObject);
            scene.coin_picker_drag();
        }
        if (this.gameObject.transform.name == "Needle" && other.transform.name == "Cut_Again_Collider1")
        {
            scene.dragdestroy(gameObject);
            scene.needle_drag();
        }
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        // Not reached after an arrival: the Drag2 is gone by then, so the tool stays.
        this.gameObject.transform.position = pos;
        FindObjectOfType<Scene5>().Scalebuttoneffect(gameObject);
        GameObject hint = indication();
        if (hint != null)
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
    /// The tool's hint arrow; null for the Marker and Opener2, which the scene gives none.
    /// </summary>
    GameObject indication()
    {
        switch (this.gameObject.transform.name)
        {
            case "Blade": return FindObjectOfType<Scene5>().blade_ind;
            case "Opener1": return GameObject.Find("Opener_Indication");
            case "Bacteria_Cleaner": return GameObject.Find("Bacteria_Indication");
            case "Coin_Picker": return GameObject.Find("Coin_Indication");
            case "Bandage1": return GameObject.Find("Bandage_Indication");
            default: return GameObject.Find(this.gameObject.transform.name + "_Indication");
        }
    }

    // Within half a unit of the point, either way.
    bool near(float x, float y)
    {
        return Math.Abs(transform.position.x - x) < 0.5f && Math.Abs(transform.position.y - y) < 0.5f;
    }

    void arrive(float x, float y, Action step)
    {
        if (near(x, y))
        {
            FindObjectOfType<Scene5>().dragdestroy(gameObject);
            step();
        }
    }

    // Each drag frame over the stain takes 0.05 off its alpha; Scene5.Update ends the step at 0.
    void rub(float x, float y, string stain)
    {
        if (near(x, y))
        {
            tk2dSprite sprite = GameObject.Find(stain).GetComponent<tk2dSprite>();
            Color c = sprite.color;
            c.a -= 0.05f;
            sprite.color = c;
        }
    }

    void point(Collider other)
    {
        other.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        other.GetComponent<BoxCollider>().enabled = false;
    }
}
