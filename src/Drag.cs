/*
 * Moves a medical tool with the mouse and reports its progress to the scene's SceneThree
 * controller. On press it records the start position, plays the pick sound, stops the tool's scale
 * effect and hides its hint sprite. While dragging, the thermometer and mask are checked against
 * fixed world-space boxes. The heart checker, syringe and filler instead advance when their
 * collider enters a named collider. On release the tool returns to where the press began, and its
 * scale effect and hint come back. Each mouse handler raises its matching event last, after the
 * scene calls.
 */
using System;
using UnityEngine;

/// <summary>
/// OnMouseDown, OnMouseDrag, OnMouseUp and OnTriggerEnter all need a collider on this object, so
/// one is always added.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    /// <summary>
    /// Each event is raised only when it has a listener, at the end of its mouse handler.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    /// <summary>
    /// Only the z of this vector is read, as the depth passed to ScreenToWorldPoint.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// Keeps the grab point. For example, an object at (1, 2) pressed with the pointer at world
    /// (0.5, 2) gets an offset of (0.5, 0), so it moves without jumping to the pointer.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// The position at press time, restored in OnMouseUp so a released tool snaps back.
    /// </summary>
    private Vector3 pos;
    /// <summary>
    /// Chooses the syringe hint: 0 uses Injection_Indication1, and any other value uses
    /// Injection_Indication3. It is public so it can be set from outside.
    /// </summary>
    public int i;

    void OnMouseDown()
    {
        offset = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;
        pos = this.gameObject.transform.position;
        // GameObject.Find runs on every press, so an active object with this exact name must
        // exist.
        GameObject.Find("Pick_Sound").GetComponent<AudioSource>().Play();
        // Tools are told apart by exact object name, so a renamed object skips its branch
        // silently.
        if (this.gameObject.transform.name == "Thermameter")
        {      
            FindObjectOfType<SceneThree>().Scalebuttoneffectdestroy(gameObject);
            // The hint is hidden by stopping its iTween and setting alpha to 0. OnMouseUp reverses
            // both.
            GameObject.Find("Thermameter_Indication").GetComponent<iTween>().enabled = false;
            GameObject.Find("Thermameter_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }

        if (this.gameObject.transform.name == "Mask")
        {
            FindObjectOfType<SceneThree>().Scalebuttoneffectdestroy(gameObject);
            GameObject.Find("Mask_Indication").GetComponent<iTween>().enabled = false;
            GameObject.Find("Mask_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }

        if (this.gameObject.transform.name == "Heart_Checker")
        {
           
            FindObjectOfType<SceneThree>().Scalebuttoneffectdestroy(gameObject);
        }

        if (this.gameObject.transform.name == "Injection")
        {
            FindObjectOfType<SceneThree>().Scalebuttoneffectdestroy(gameObject);
            // The same value of i must be in place on release, or the other hint is restored.
            if(i==0)
            {
                GameObject.Find("Injection_Indication1").GetComponent<iTween>().enabled = false;
                GameObject.Find("Injection_Indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
            else
            {
                GameObject.Find("Injection_Indication3").GetComponent<iTween>().enabled = false;
                GameObject.Find("Injection_Indication3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
        }


        if (this.gameObject.transform.name == "Injection_Filler")
        {
            FindObjectOfType<SceneThree>().Scalebuttoneffectdestroy(gameObject);
          
            GameObject.Find("Filler_Indication").GetComponent<iTween>().enabled = false;
            GameObject.Find("Filler_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

        }


   
        if (ActionDownEvent != null)
        { 
            ActionDownEvent();
        }
    }
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Adding the press offset keeps the grabbed point under the pointer.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;


        if (this.gameObject.transform.name == "Thermameter")
        {
            // Thermometer target box: x strictly between -1.23 and 2.17, y strictly between 1.1
            // and 1.82. The calls run on every drag frame while the tool is inside the box.
            if (transform.position.x > -1.23f)
            {
                if (transform.position.x < 2.17f)
                {
                    if (transform.position.y < 1.82f)
                    {
                        if (transform.position.y > 1.1f)
                        {
                            FindObjectOfType<SceneThree>().dragdestroy(gameObject);
                            FindObjectOfType<SceneThree>().thermameter_drag();
                        }
                    }
                }
            }
               

        }

        if (this.gameObject.transform.name == "Mask")
        {
                // Mask target box: x strictly between -0.78 and 0.56, y strictly between 0.46 and
                // 3.
                if (transform.position.x > -0.78f)
                {
                    if (transform.position.x < 0.56f)
                    {
                        if (transform.position.y < 3f)
                        {
                            if (transform.position.y > 0.46f)
                            {
                                FindObjectOfType<SceneThree>().dragdestroy(gameObject);
                                FindObjectOfType<SceneThree>().mask_drag();
                            }
                        }
                    }
                }
        }

   


        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
		
	}

    /// <summary>
    /// Trigger-based tools advance on contact, so their progress does not depend on the drag boxes
    /// above.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
		
        if (this.gameObject.transform.name == "Heart_Checker")
        {
            if (other.transform.name == "Heart_Indication")
            {
                // Removing the indication means this contact can advance the heart step only once.
                Destroy(other.gameObject);
                FindObjectOfType<SceneThree>().dragdestroy(gameObject); 
                FindObjectOfType<SceneThree>().heart_checker_drag();
            }
        }

        if (this.gameObject.transform.name == "Injection")
        { 
            if (other.transform.name == "Injection_Bg")
            {
                // Injection_Bg starts both the first syringe step and the filler step, told apart
                // by this tool's name.
                FindObjectOfType<SceneThree>().dragdestroy(gameObject);
                FindObjectOfType<SceneThree>().injection_drag();
            }

			if (other.transform.name == "Hand_Collider")
            {
                // Disabling the hand collider stops injection_drag_again from firing on a later
                // contact.
                other.GetComponent<BoxCollider>().enabled = false;
                FindObjectOfType<SceneThree>().dragdestroy(gameObject);
                FindObjectOfType<SceneThree>().injection_drag_again();
            }
        }



        if (this.gameObject.transform.name == "Injection_Filler")
        {
            if (other.transform.name == "Injection_Bg")
            {
                FindObjectOfType<SceneThree>().dragdestroy(gameObject);
                FindObjectOfType<SceneThree>().injection_filler_drag ();
            }
        }

    }


    void OnMouseUp()
    {
        Cursor.visible = true;
        // The tool snaps back to the press position even if a target step was just reached.
        this.gameObject.transform.position = pos;



        if (this.gameObject.transform.name == "Thermameter")
        {
            // Restores the scale effect that OnMouseDown removed with Scalebuttoneffectdestroy.
            FindObjectOfType<SceneThree>().Scalebuttoneffect(gameObject);
            GameObject.Find("Thermameter_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("Thermameter_Indication").GetComponent<iTween>().enabled = true;
        }

        if (this.gameObject.transform.name == "Mask")
        {
            FindObjectOfType<SceneThree>().Scalebuttoneffect(gameObject);
            GameObject.Find("Mask_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("Mask_Indication").GetComponent<iTween>().enabled = true;
        }

        if (this.gameObject.transform.name == "Heart_Checker")
        {
            
            FindObjectOfType<SceneThree>().Scalebuttoneffect(gameObject);
        }

        if (this.gameObject.transform.name == "Injection")
        {
            FindObjectOfType<SceneThree>().Scalebuttoneffect(gameObject);

            if(i==0)
            {
                GameObject.Find("Injection_Indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("Injection_Indication1").GetComponent<iTween>().enabled = true;
            }
            else
            {
                GameObject.Find("Injection_Indication3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("Injection_Indication3").GetComponent<iTween>().enabled = true;
            }
        }

        if (this.gameObject.transform.name == "Injection_Filler")
        {
            FindObjectOfType<SceneThree>().Scalebuttoneffect(gameObject);
            GameObject.Find("Filler_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("Filler_Indication").GetComponent<iTween>().enabled = true;
        }

        // Listeners run after the tool has been moved back and its hint restored.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
