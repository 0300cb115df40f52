using UnityEngine;

/// <summary>
/// Writes a coin amount as the labels show it: the plain number below 1000, above that shortened
/// with K, M or B and at most two decimals, rounded down. For example 1500 is "1.5K" and 26214400
/// is "26.21M".
/// </summary>
public class coinConverter : MonoBehaviour
{
	public string CoinMaker(int coins)
	{
		if (coins < 1000)
		{
			return coins.ToString();
		}
		string letter = "K";
		int unit = 1000;
		if (coins >= 1000000000)
		{
			letter = "B";
			unit = 1000000000;
		}
		else if (coins >= 1000000)
		{
			letter = "M";
			unit = 1000000;
		}
		// Hundredths of the unit, rounded down; trailing zeros of the decimals are dropped.
		int hundredths = coins / (unit / 100);
		string text = (hundredths / 100).ToString();
		if (hundredths % 100 != 0)
		{
			text += "." + (hundredths % 100).ToString("00").TrimEnd('0');
		}
		return text + letter;
	}
}
