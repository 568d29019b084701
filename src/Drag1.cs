/*
 * Moves a surgery tool with the mouse and reports its progress to the scene's SceneFour
 * controller, as Drag does for SceneThree. On press it records the start position, plays the pick
 * sound, stops the tool's scale effect and hides its hint. While dragging, a tool is checked against
 * a box around the end point of its hint arrow, and the cottons rub their stain away. The marker,
 * blade, scissor, new veins, current tool and needle advance through the colliders they touch. On
 * release the tool returns to where the press began, and its scale effect and hint come back.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag1 : MonoBehaviour
{
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    private Vector3 screenPoint;
    private Vector3 offset;
    private Vector3 pos;
    // Chooses the scissor's vein: 0 cuts Vein1 (hint Scissor_Indication2), the scene then sets 1
    // for Vein2 (hint Scissor_Indication1).
    public int s;

    // The hint arrow of this tool, or null for a tool without one (the new veins).
    GameObject hint()
    {
        switch (this.gameObject.transform.name)
        {
            case "Injection": return GameObject.Find("Injection_Indication");
            case "Liquid1": return GameObject.Find("Liquid1_Indication");
            case "Cotton": return GameObject.Find("Cotton_Indication");
            case "Marker": return FindObjectOfType<SceneFour>().m_ind;
            case "Blade": return FindObjectOfType<SceneFour>().blade_ind;
            case "Opener1":
            case "Opener2": return GameObject.Find("Opener_Indication");
            case "Scissor": return GameObject.Find(s == 0 ? "Scissor_Indication2" : "Scissor_Indication1");
            case "Old_Heart": return GameObject.Find("Heart_Indication1");
            case "New_Heart": return GameObject.Find("New_Heart_Indication");
            case "Current_Tool": return GameObject.Find("Current_Indication");
            case "Needle": return GameObject.Find("Needle_Indication");
            case "Liquid2": return GameObject.Find("Liquid2_Indication");
            case "Cotton2": return GameObject.Find("Cotton2_Indication");
            case "Bandage1": return GameObject.Find("Bandage_Indication");
        }
        return null;
    }

    // The hearts, the new veins and the current tool get no scale effect from the scene.
    bool scaled()
    {
        string n = this.gameObject.transform.name;
        return n != "Old_Heart" && n != "New_Heart" && n != "Current_Tool" && !n.StartsWith("New_Vein");
    }

    // The target box: half a unit around the end point of the tool's hint arrow.
    bool near(float x, float y)
    {
        return transform.position.x > x - 0.5f && transform.position.x < x + 0.5f && transform.position.y > y - 0.5f && transform.position.y < y + 0.5f;
    }

    void OnMouseDown()
    {
        offset = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;
        pos = this.gameObject.transform.position;
        GameObject.Find("Pick_Sound").GetComponent<AudioSource>().Play();
        if (scaled())
        {
            FindObjectOfType<SceneFour>().Scalebuttoneffectdestroy(gameObject);
        }
        GameObject ind = hint();
        if (ind != null)
        {
            ind.GetComponent<iTween>().enabled = false;
            ind.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }

    void OnMouseDrag()
    {
        Vector3 curPosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 CurPosition = Camera.main.ScreenToWorldPoint(curPosition) + offset;
        transform.position = CurPosition;
        SceneFour scene = FindObjectOfType<SceneFour>();
        string n = this.gameObject.transform.name;

        if (n == "Injection" && near(0.9198155f, 1.759942f))
        {
            scene.dragdestroy(gameObject);
            scene.injection_drag();
        }
        if (n == "Liquid1" && near(-0.2065691f, 2.305745f))
        {
            scene.dragdestroy(gameObject);
            scene.liquid1_drag();
        }
        if ((n == "Opener1" || n == "Opener2") && near(-0.09f, 1.7f))
        {
            scene.dragdestroy(gameObject);
            if (n == "Opener1") scene.opener1_drag(); else scene.opener2_drag();
        }
        if (n == "Old_Heart" && near(-0.4511945f, -3.631367f))
        {
            scene.dragdestroy(gameObject);
            scene.old_heart_drag();
        }
        if (n == "New_Heart" && near(-0.1644857f, 0.6239989f))
        {
            scene.dragdestroy(gameObject);
            scene.new_heart_drag();
        }
        if (n == "Liquid2" && near(-0.2065691f, 2.305745f))
        {
            scene.dragdestroy(gameObject);
            scene.liquid2_drag();
        }
        if (n == "Bandage1" && near(-0.1735057f, 1.684874f))
        {
            scene.dragdestroy(gameObject);
            scene.bandage_drag();
        }

        // Rubbing: each frame over the stain takes a step of alpha off it. SceneFour.Update ends
        // the step at alpha 0 or below.
        if ((n == "Cotton" || n == "Cotton2") && near(-0.22f, 2.38f))
        {
            tk2dSprite stain = GameObject.Find(n == "Cotton" ? "Liquid1_Chest" : "Liquid2_Chest").GetComponent<tk2dSprite>();
            stain.color = new Color(1f, 1f, 1f, stain.color.a - 0.05f);
        }

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    void OnTriggerEnter(Collider other)
    {
        SceneFour scene = FindObjectOfType<SceneFour>();
        string n = this.gameObject.transform.name;
        GameObject group = other.transform.parent == null ? null : other.transform.parent.gameObject;

        // A marking or cut point counts once: it shows and its collider goes off.
        if ((n == "Marker" && group == scene.col) || (n == "Blade" && group == scene.cut_col))
        {
            other.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            other.GetComponent<BoxCollider>().enabled = false;
            if (n == "Marker") scene.mark++; else scene.cuts++;
        }

        if (n == "Scissor")
        {
            if (s == 0 && other.transform.name == "Vein1")
            {
                scene.dragdestroy(gameObject);
                scene.scissor1_drag();
            }
            if (s == 1 && other.transform.name == "Vein2")
            {
                scene.dragdestroy(gameObject);
                scene.scissor2_drag();
            }
        }

        // A new vein stays joined where it meets its main vein.
        if ((n == "New_Vein1" && other.transform.name == "Main_Red_Vein") || (n == "New_Vein2" && other.transform.name == "Main_Green_Vein") || (n == "New_Vein3" && other.transform.name == "Main_Blue_Vein"))
        {
            scene.dragdestroy(gameObject);
            scene.vein++;
        }

        if (n == "Current_Tool" && other.transform.name == "Current_Collider")
        {
            scene.dragdestroy(gameObject);
            scene.current_drag();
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
        if (scaled())
        {
            FindObjectOfType<SceneFour>().Scalebuttoneffect(gameObject);
        }
        GameObject ind = hint();
        if (ind != null)
        {
            ind.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            ind.GetComponent<iTween>().enabled = true;
        }

        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
