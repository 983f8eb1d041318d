using UnityEngine;

public class Loading : MonoBehaviour {

	// Set by the pages before they load this scene.
	public static string levelName;

	void Start () {
		Application.LoadLevel(levelName);
	}
}
