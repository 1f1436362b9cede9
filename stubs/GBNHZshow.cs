// Stand-in for the ad service's GBNHZshow class: it shows no ad, it logs the placement and keeps it.
using System.Collections.Generic;
using UnityEngine;

public class GBNHZshow
{
	public static readonly GBNHZshow Instance = new GBNHZshow();
	public readonly List<string> shown = new List<string>();

	public void Show(string placement)
	{
		Debug.Log("Ad shown: " + placement);
		this.shown.Add(placement);
	}
}
