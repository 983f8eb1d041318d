using UnityEngine;

public class EndPoint : MonoBehaviour {

	// The player's place at the finish, set by the race.
	public static int heroRank;
}
