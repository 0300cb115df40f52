// Stand-in for the Chartboost ad service (ChartboostSDK, not rebuilt here): an interstitial is ready
// at a location once it was cached there, and showing it logs a line and uses it up.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation GameLoopEnd = new CBLocation("GameLoopEnd");
		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		static List<CBLocation> cached = new List<CBLocation>();

		public static bool hasInterstitial(CBLocation location)
		{
			return cached.Contains(location);
		}

		public static void cacheInterstitial(CBLocation location)
		{
			if (!cached.Contains(location))
			{
				cached.Add(location);
			}
		}

		public static void showInterstitial(CBLocation location)
		{
			if (cached.Remove(location))
			{
				Debug.Log("Chartboost interstitial shows at " + location);
			}
		}
	}
}
