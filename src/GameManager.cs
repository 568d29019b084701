using UnityEngine;

/// <summary>
/// Carries the player's choices from scene to scene. Instance finds the one GameManager, or makes
/// it, and keeps its object across scene loads.
/// </summary>
public class GameManager : MonoBehaviour {

	static GameManager instance;
	// Chosen organ: brain 1, heart 2, lungs 3, stomach 4; 0 while none is chosen.
	public int selection;
	public int scene;
	public bool b_isRateCall;

	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = FindObjectOfType<GameManager> ();
				if (instance == null) {
					instance = new GameObject ("GameManager").AddComponent<GameManager> ();
					DontDestroyOnLoad (instance.gameObject);
				}
			}
			return instance;
		}
	}
}
