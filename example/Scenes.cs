// One builder a build index, registered with the engine stand-in.
using UnityEngine;

public static partial class Scenes
{
	public static void RegisterAll()
	{
		Host.Register(0, MainMenu);
		Host.Register(1, OrganChoice);
		Host.Register(2, Ambulance);
		Host.Register(3, CheckUp);
		Host.Register(4, HeartSurgery);
		Host.Register(5, StomachSurgery);
		Host.Register(6, LungSurgery);
		Host.Register(7, BrainSurgery);
		Host.Register(8, LastScene);
	}
}
