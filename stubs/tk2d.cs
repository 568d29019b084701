// Stand-in for the 2D Toolkit (tk2d) plug-in: sprites keep their colour, sprite name and sorting
// order; a button sends its ActionDown message to its target object when its object is pressed.
using System.Collections;
using UnityEngine;

public class tk2dSpriteDefinition
{
	public string name;
}

public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;
	public int SortingOrder;
	tk2dSpriteDefinition current = new tk2dSpriteDefinition();

	public tk2dSpriteDefinition CurrentSprite { get { return current; } }
	public void SetSprite(string name) { current = new tk2dSpriteDefinition { name = name }; }
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
}

public class tk2dCamera : MonoBehaviour
{
	public float ZoomFactor = 1f;
}

// Plays one clip; with no clip named it plays its default one.
public class tk2dSpriteAnimator : MonoBehaviour
{
	public string clip = "";
	public bool Playing;

	public void Play() { Playing = true; }
	public void Play(string name) { clip = name; Playing = true; }
	public void Stop() { Playing = false; }
}

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string ActionDown = "";

	void OnMouseDown()
	{
		if (targetObject == null) return;
		foreach (MonoBehaviour b in targetObject.GetComponents<MonoBehaviour>())
			b.Send(ActionDown);
	}
}
