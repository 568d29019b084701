using UnityEngine;

public class RateUSDailouge : MonoBehaviour {

	// Brings the callout into view from where it waits outside it, once a rating is asked for.
	public void ShowCallOut () {
		if (GameManager.Instance.b_isRateCall)
			iTween.MoveTo (gameObject, iTween.Hash ("x", 0f, "y", 0f, "easetype", iTween.EaseType.easeOutBack));
	}
}
