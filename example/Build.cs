// What the Unity editor would hold for each scene: objects placed by hand, with their components
// and Inspector values. Scenes use these helpers to make them.
using UnityEngine;

public static class Build
{
	public static GameObject Obj(string name, float x = 0, float y = 0, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.position = new Vector3(x, y, parent == null ? 0 : parent.position.z);
		return go;
	}

	public static GameObject Sprite(string name, float x = 0, float y = 0, float alpha = 1, string sprite = null, Transform parent = null)
	{
		GameObject go = Obj(name, x, y, parent);
		tk2dSprite s = go.AddComponent<tk2dSprite>();
		s.color = new Color(1, 1, 1, alpha);
		s.SetSprite(sprite ?? name);
		return go;
	}

	public static GameObject Sound(string name, Transform parent = null)
	{
		GameObject go = Obj(name, 0, 0, parent);
		go.AddComponent<AudioSource>();
		return go;
	}

	public static BoxCollider Box(GameObject go, float w = 1, float h = 1, bool enabled = true)
	{
		BoxCollider box = go.GetComponent<BoxCollider>() ?? go.AddComponent<BoxCollider>();
		box.size = new Vector3(w, h, 1);
		box.enabled = enabled;
		return box;
	}

	// A tk2dButton that sends action to target when its box is pressed.
	public static tk2dButton Button(GameObject go, GameObject target, string action, float w = 1, float h = 1, bool enabled = true)
	{
		Box(go, w, h);
		tk2dButton b = go.AddComponent<tk2dButton>();
		b.targetObject = target;
		b.ActionDown = action;
		b.enabled = enabled;
		return b;
	}

	public static T Add<T>(GameObject go, bool enabled = true) where T : MonoBehaviour, new()
	{
		T c = go.AddComponent<T>();
		c.enabled = enabled;
		return c;
	}
}
