// Stand-in for the DMAD ad service: an interstitial asked for is printed; no ad is served.
using UnityEngine;

public class DMAD
{
	public static readonly DMAD Instance = new DMAD();

	public void ShowInterstitial(string placement)
	{
		Host.Print("ad: interstitial asked for (" + placement + ")");
	}
}
