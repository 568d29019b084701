using UnityEngine;

// The addresses the main menu opens; their values are set on the scene's object.
public class Links_Fun : MonoBehaviour {
	public string more;
	public string privacy;
}
