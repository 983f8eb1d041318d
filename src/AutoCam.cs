using UnityEngine;

namespace PriroVex
{
	public class AutoCam : MonoBehaviour {

		// The race's countdown in seconds; 0 when time is up.
		public static int revtime;
	}
}
