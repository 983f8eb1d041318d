using UnityEngine;

namespace PriroVex
{
	public class CoinCollection : MonoBehaviour {

		// Set by the race when the player missed the level's coins.
		public static bool missingCoinBool;
	}
}
