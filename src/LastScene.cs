using UnityEngine;
using System.Collections;

public class LastScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager.Instance.b_isRateCall = true;

		StartCoroutine("RateUsCall");
	}

	IEnumerator RateUsCall()
	{
		// The rating prompt appears three seconds after the scene starts.
		yield return new WaitForSeconds(3);

		FindObjectOfType<RateUSDailouge>().ShowCallOut();


	}
	// Update is called once per frame
	void Update () {
	
		if(Input.GetKey(KeyCode.Escape))
		{
			// Back on Android arrives as Escape; this loads the previous build index.
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}

}
