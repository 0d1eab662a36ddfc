// Stand-in for the cross-promotion service: writes what it would do.
using System;
using UnityEngine;

public class CrossPromotion : MonoBehaviour {

	public void showCPIcon()
	{
		Console.WriteLine("cross promotion icon shown");
	}

	public void hideCPIcon()
	{
		Console.WriteLine("cross promotion icon hidden");
	}
}
